/*
 * Static helpers for the configuration code: a BinaryFormatter round trip between objects and byte
 * arrays, DNS lookups between host names and addresses, extraction of a number from CLI or SIP URI
 * text, SIP status text, duration formatting and a DataTable match test. ByteArrayToObject and
 * ObjectToByteArray set identical formatter options, so bytes from one are meant to be read by the
 * other. Every method wraps its body in a catch-all that logs through
 * LogApp.Log4Net.WriteException and falls back to null, an empty string, the input, false or
 * "Unknown" rather than throwing. Callers can therefore tell failure apart only by that fallback
 * value.
 */
using System;
using System.IO;
using System.Net;
using System.Collections;
using System.Data;
using System.Runtime.Serialization.Formatters.Binary;

namespace vCOMConfig
{
	/// <summary>
	/// Utility class
	/// </summary>
	public abstract class Utility
	{
		public static byte[] ToBytes(RequestType type, ArrayList aList)
		{
			try
			{

			}
			catch(Exception ex)
			{
				
                LogApp.Log4Net.WriteException(ex);
			}
			return null;
		}

		/// <summary>
		/// Keeps only the leading run of digits of the trimmed CLI and stops at the first other
		/// character. For example, "0123 456" gives "0123", while "+44123" gives "" because '+'
		/// ends the run at once. A null CLI throws inside the try and also yields "".
		/// </summary>
		public static string GetFormattedCLI(String CLI)
		{
			String strDigitsOnly = string.Empty;
			try
			{
				CLI	=	CLI.Trim();

				for(int intC = 0; intC<CLI.Length;intC++)
				{
					if(Char.IsDigit(CLI[intC]))
						strDigitsOnly +=	CLI[intC];
					else
						break;
				}
			}
			catch(Exception ex)
			{
                LogApp.Log4Net.WriteException(ex);
			}
			return strDigitsOnly.Trim();
		}

		public static string GetLocalIP()
		{		
            string result = string.Empty;			//String of result
			try
			{
                IPAddress[] ipa = Dns.GetHostByName(Dns.GetHostName()).AddressList;
                // Each pass overwrites result, so the last entry of AddressList is returned. With
                // no entries, or if the lookup fails, the result stays empty.
                for (int i = 0; i < ipa.Length; i++ ) result = ipa[i].ToString();
			}
			catch(Exception ex)
			{
                LogApp.Log4Net.WriteException(ex);
			}
			return result;
		}

		/// <summary>
		/// An empty array returns null without touching the formatter. A null array, or bytes that
		/// fail to deserialize, are logged and also return null, so null covers every failure.
		/// </summary>
		public static object ByteArrayToObject(Byte[] ByteArr)
		{
			object objResult = null;
			try
			{
				if (ByteArr.Length>0)
				{ 
					MemoryStream mStream = new MemoryStream(ByteArr);
					BinaryFormatter formatter = new BinaryFormatter();
					// Simple assembly style matches types by assembly name without version. These
					// settings must stay identical to those in ObjectToByteArray for the bytes to
					// read back.
					formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
					formatter.TypeFormat = System.Runtime.Serialization.Formatters.FormatterTypeStyle.TypesAlways;
					
					objResult =(object)(formatter.Deserialize(mStream));
					
					formatter = null;
					mStream.Close();
					mStream = null;
				}
			}
			catch(Exception ex)
			{
                LogApp.Log4Net.WriteException(ex);
			}
			return objResult;
		}

		/// <summary>
		/// A null object returns null. An object whose type isn't serializable throws inside
		/// Serialize and also yields null. The [Serializable] classes in this namespace, such as
		/// csRODAction, can pass through this method and ByteArrayToObject.
		/// </summary>
		public static byte[] ObjectToByteArray(object objConfig)
		{
			try
			{
				if (objConfig!=null)
				{
					MemoryStream mStream	= new MemoryStream();
					BinaryFormatter formatter = new BinaryFormatter();
					
					formatter.AssemblyFormat = System.Runtime.Serialization.Formatters.FormatterAssemblyStyle.Simple;
					formatter.TypeFormat = System.Runtime.Serialization.Formatters.FormatterTypeStyle.TypesAlways;
					
					formatter.Serialize(mStream, objConfig);

					byte [] byteArr	=	mStream.ToArray();
					
					formatter = null;
					mStream.Close();
					mStream = null;

					return byteArr;
				}
			}
			catch (Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
			}
			return null;
		}

		public static string GetNumberFromURI(string URI)
		{
            string result = string.Empty;
			try
			{
				//e.g.: <sip:<ext>@192.168.1.205>;tag=22268477-1149836945:3397:2280:1321535
				int start	= URI.IndexOf("<sip:");
				int end		=	URI.IndexOf('@');
				if (start >= 0 && end > start)
				{
					result = URI.Substring(start + 5,end - start - 5);
				}
				else if (start >= 0)
				{
					// When '@' is missing or comes before the prefix, the number runs to '>'. If
					// there is no '>' either, end is -1, Substring throws and the catch returns an
					// empty string. Input without "<sip:" returns empty too.
					end = URI.IndexOf('>');
					result = URI.Substring(start + 5, end - start - 5);
				}

			}
			catch(Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return string.Empty;
			}
			return result;
		}

		public static string	CheckHostName (string IPAddress)
		{ 
			// Returns the host name up to the first dot, or the input
			// if the lookup fails.
			string myHostName = "";
            string convertStrHostName=""; 
			try 
			{
				// Dns.GetHostEntry resolves the argument, as a reverse lookup when it is an
				// address. The loop then copies characters until the first dot, so a resolved
				// "host01.example.local" comes back as "host01", and a name with no dot comes back
				// whole.
				IPHostEntry gethost = Dns.GetHostEntry (IPAddress); 
				myHostName = gethost.HostName.ToString(); 

				for (int intC=0;intC<myHostName.Length;intC++)
				{
					if(myHostName[intC]!='.')
					    convertStrHostName =	convertStrHostName+myHostName[intC].ToString();
					else
						break;
				}
				return convertStrHostName;
			}
			catch (Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return IPAddress;
			}
		}

		public static string CheckIPAddress (string HostName)
		{
			string myHostName = "";

			try 
			{
				
				IPHostEntry gethost = Dns.GetHostEntry (HostName); 
				// Only the first entry of AddressList is used, which may be IPv6 or IPv4 depending
				// on resolver order. A failed lookup or empty list returns HostName unchanged, so
				// a result equal to the input can mean failure.
				myHostName = gethost.AddressList[0].ToString(); 

				return myHostName;
			}
			catch (Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return HostName;
			}
		}

		/// <summary>
		/// Maps a SIP response code to its reason phrase. Any code without a case, such as 199 or
		/// 411, keeps the initial "Unknown", and 406 and 606 share the text "Not Acceptable".
		/// </summary>
		public static string GetSIPResponse(int SIPCode)
		{
			string strResponse	=	"Unknown";
			try
			{
				switch(SIPCode)
				{
					case 100 :
						strResponse		=	"Trying";
						break;
					case 180 :
						strResponse		=	"Ringing";
						break;
					case 181 :
						strResponse		=	"Call Is Being Forwarded";
						break;
					case 182 :
						strResponse		=	"Queued";
						break;
					case 183 :
						strResponse		=	"Session Progress";
						break;
					case 200 :
						strResponse		=	"OK";
						break;
					case 202 :
						strResponse		=	"accepted";
						break;
					case 300 :
						strResponse		=	"Multiple Choices";
						break;
					case 301 :
						strResponse		=	"Moved Permanently";
						break;
					case 302 :
						strResponse		=	"Moved Temporarily";
						break;
					case 305 :
						strResponse		=	"Use Proxy";
						break;
					case 380 :
						strResponse		=	"Alternative Service";
						break;
					case 400 :
						strResponse		=	"Bad Request";
						break;
					case 401 :
						strResponse		=	"Unauthorized";
						break;
					case 402 :
						strResponse		=	"Payment Required";
						break;
					case 403 :
						strResponse		=	"Forbidden";
						break;
					case 404 :
						strResponse		=	"Not Found (User not found)";
						break;
					case 405 :
						strResponse		=	"Method Not Allowed";
						break;
					case 406 :
						strResponse		=	"Not Acceptable";
						break;
					case 407 :
						strResponse		=	"Proxy Authentication Required";
						break;
					case 408 :
						strResponse		=	"Request Timeout";
						break;
					case 409 :
						strResponse		=	"Conflict";
						break;
					case 410 :
						strResponse		=	"Gone";
						break;
					case 412 :
						strResponse		=	"Conditional Request Failed";
						break;
					case 413 :
						strResponse		=	"Request Entity Too Large";
						break;
					case 414 :
						strResponse		=	"Request-URI Too Long";
						break;
					case 415 :
						strResponse		=	"Unsupported Media Type";
						break;
					case 416 :
						strResponse		=	"Unsupported URI Scheme";
						break;
					case 417 :
						strResponse		=	"Unknown Resource-Priority";
						break;
					case 420 :
						strResponse		=	"Bad Extension";
						break;
					case 421 :
						strResponse		=	" Extension Required";
						break;
					case 422 :
						strResponse		=	"Session Interval Too Small";
						break;
					case 423 :
						strResponse		=	"Interval Too Brief";
						break;
					case 424 :
						strResponse		=	"Bad Location Information";
						break;
					case 428 :
						strResponse		=	"Use Identity Header";
						break;
					case 429 :
						strResponse		=	"Provide Referrer Identity";
						break;
					case 433 :
						strResponse		=	"Anonymity Disallowed";
						break;
					case 436 :
						strResponse		=	"Bad Identity-Info";
						break;
					case 437 :
						strResponse		=	"Unsupported Certificate";
						break;
					case 438 :
						strResponse		=	"Invalid Identity Header";
						break;
					case 480 :
						strResponse		=	"Temporarily Unavailable";
						break;
					case 481 :
						strResponse		=	"Call/Transaction Does Not Exist";
						break;
					case 482 :
						strResponse		=	"Loop Detected";
						break;
					case 483 :
						strResponse		=	"Too Many Hops";
						break;
					case 484 :
						strResponse		=	"Address Incomplete";
						break;
					case 485 :
						strResponse		=	"Ambiguous";
						break;
					case 486 :
						strResponse		=	"Busy Here";
						break;
					case 487 :
						strResponse		=	"Request Terminated";
						break;
					case 488 :
						strResponse		=	"Not Acceptable Here";
						break;
					case 489 :
						strResponse		=	"Bad Event";
						break;
					case 491 :
						strResponse		=	"Request Pending";
						break;
					case 493 :
						strResponse		=	"Undecipherable";
						break;
					case 494 :
						strResponse		=	"Security Agreement Required";
						break;
					case 500 :
						strResponse		=	"Server Internal Error";
						break;
					case 501 :
						strResponse		=	"Not Implemented";
						break;
					case 502 :
						strResponse		=	"Bad Gateway";
						break;
					case 503 :
						strResponse		=	"Service Unavailable";
						break;
					case 504 :
						strResponse		=	"Server Time-out";
						break;
					case 505 :
						strResponse		=	"Version Not Supported";
						break;
					case 513 :
						strResponse		=	"Message Too Large";
						break;
					case 580 :
						strResponse		=	"Precondition Failure";
						break;
					case 600 :
						strResponse		=	"Busy Everywhere";
						break;
					case 603 :
						strResponse		=	"Decline";
						break;
					case 604 :
						strResponse		=	"Does Not Exist Anywhere";
						break;
					case 606 :
						strResponse		=	"Not Acceptable";
						break;
					default :
						break;
				}
			}
			catch (Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
			}
			return strResponse;
		}

		/// <summary>
		/// Duration is a count of seconds as text, split into hours, minutes and seconds, each
		/// padded by GetCaption. GetCaption never returns empty for these values, so both colons
		/// are always added. For example, 3725 gives hour 1; the remaining 125 gives minute 2,
		/// leaving 5, so the result is "01:02:05". 59 gives "00:00:59", and 360000 gives
		/// "100:00:00".
		/// </summary>
		public static string GetCallDisplayDuration(string  Duration)
		{
			
			string strFinalDuration = string.Empty;
			long hour	=	0;
			long min	=	0;
			string strCaption	=	string.Empty;
			try
			{
				// Convert.ToInt64 turns a null string into 0, giving "00:00:00". Non-numeric text
				// throws, and the finally then returns strCaption still empty. A negative value
				// such as -30 skips both divisions and prints "00:00:-30".
				long l		=	Convert.ToInt64 (Duration);

				if (l>=3600)
					hour	= Convert.ToInt64(l/3600);
				else
					hour	= 0;

				if ((l-(hour*3600))>=60 )
					min		= Convert.ToInt64((l-(hour*3600))/60);
				else
					min		= 0;

				l				= l-(long)(min*60)-(long)(hour*3600);
			
				string totalhour	= GetCaption("hour","hours",hour);
				string totalmin		= GetCaption("minute","minutes",min);
				string totalsec		= GetCaption("second","seconds",l);
				
				strCaption	= totalhour;
				if(totalhour	!=	string.Empty)
					strCaption	+=	":";
				
				strCaption	+=	totalmin;				
				if(totalmin	!=	string.Empty)
					strCaption	+=	":";
				
				strCaption	+=	totalsec;					
				strCaption	=	strCaption.Trim();
			}
			catch(Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
			}
			finally
			{
				strFinalDuration	=	strCaption;
			}
			return strFinalDuration;
		}

		/// <summary>
		/// Returns 0 as "00" and 1 to 9 with a leading zero. Any other value, including negatives
		/// and values over 99, comes back as plain digits.
		/// </summary>
		private static string GetCaption(string singleCap,string multipleCap,long val)
		{
			string strCaption	=	string.Empty;
			try
			{
				if (val == 0)
                    strCaption = "00";
                else if (val > 0 && val <= 9)
                    strCaption = "0" + val.ToString();
				else
					strCaption	=	Convert.ToString(val);
			}
			catch(Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
			}
			return strCaption;

		}
		/// <summary>
		/// Returns true when the DataTable filter expression in query matches at least one row, and
		/// false when it matches none. A malformed expression or unknown column throws in Select
		/// and is logged, and the method then returns false, the same answer as no match.
		/// </summary>
		public static bool CheckDuplicate(DataTable dTable, string query)
		{
			DataRow[] drFind;
			try
			{
				drFind	=	 dTable.Select(query);

				if (drFind	==	null)
					return true;	
				else if(drFind.Length	==	0)	
					return false;
				else
					return true;
			}
			catch(Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
			}
			return false;
		}
	}
}
