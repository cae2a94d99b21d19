/*
 * Static predicates that check user-entered strings: device names, email addresses, emptiness, IP
 * addresses, allowed character sets, integers and positive decimals, NIC and phone formats, plus a
 * scan for SQL-like tokens. Most build a Regex on each call and return a bool. Those inside a
 * try/catch log any exception through LogApp and answer false, while the character-class checks
 * from IsAlpha to IsInteger have no catch, so a null argument throws to the caller. isValidIP runs
 * ValidateInput and then ValidateIP, and CheckSQLInjection keeps two static token lists that it
 * fills on first use.
 */
using System.Text.RegularExpressions;
using System.Net;
using System.Collections;
namespace vCOMConfig
{
	/// <summary>
	/// Summary description for Validations.
	/// </summary>
	public abstract class Validations
	{
        /// <summary>
        /// Both lists are filled by CheckSQLInjection on its first call, while Count is still 0,
        /// and reused by every later call. The first holds symbols tested as substrings; the second
        /// holds keywords tested as whole words.
        /// </summary>
        private static ArrayList FirstLevelSQLInjection = new ArrayList();
        private static ArrayList SecondLevelSQLInjection = new ArrayList();
		public static bool checkMAC(string strMAC)
		{
			bool bExist=false;
			try
			{
				// True only for exactly 15 characters starting with uppercase "SEP"; the other 12
				// characters are not checked. A null string throws here and is reported as false.
				if(strMAC.Length==15 && strMAC.StartsWith("SEP"))
					bExist=true;
			}
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return bExist;
			}
			return bExist;

		}
		public static bool isEmail(string inputEmail)
		{
			if(inputEmail!=null && inputEmail.Trim().ToString()!="")
			{
			   string strRegex =@"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
			 Regex re = new Regex(strRegex);
			if (re.IsMatch(inputEmail))
				return true;
			else
				return false;
			}
			else
				return false;
		}
		/// <summary>
		/// Returns false for null or "" and true otherwise, so true means "not empty". A
		/// whitespace-only string such as " " counts as not empty.
		/// </summary>
		public static bool CheckEmpty(string strTocheck)
		{
			if (strTocheck =="" || strTocheck == null)
				return false;
			else
				return true;
		}

		public static bool CheckIP(string strTocheck)
		{
			try
			{
				// IPAddress.Parse also accepts IPv6 text and dotted forms with fewer than four
				// parts, so this check is looser than isValidIP. Each rejected string is logged.
				IPAddress myIpAddress = IPAddress.Parse(strTocheck);
				return true;
			}
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return false;
			}
		}
		/// <summary>
		/// Each character-class check searches for any character outside its allowed class, so an
		/// empty string passes. A null string makes Regex throw ArgumentNullException, which
		/// nothing here catches.
		/// </summary>
		public static bool IsAlpha(string strToCheck)
		{
			string objAlphaPattern	=	strToCheck;
			Regex objAlphaPat		=	new Regex("[^a-zA-Z ]");
			return !objAlphaPat.IsMatch(objAlphaPattern);
		
		}
        public static bool IsDefault(string strToCheck)
        {
            string objAlphaPattern = strToCheck;
            Regex objAlphaPat = new Regex("[^a-zA-Z \\-_.]");
            return !objAlphaPat.IsMatch(objAlphaPattern);

        }
		/// <summary>
		/// The class holds only letters, space and '$', so digits fail: "$10" returns false.
		/// </summary>
		public static bool IsCurrency(string strToCheck)
		{
			string objAlphaPattern	=	strToCheck;
			Regex objAlphaPat		=	new Regex("[^a-zA-Z $]");
			return !objAlphaPat.IsMatch(objAlphaPattern);
		
		}
		public static bool IsAlphaNumeric(string strToCheck)
		{
			string objAlphaPattern	=	strToCheck;
			Regex objAlphaPat		=	new Regex("[^a-zA-Z0-9]");
			return !objAlphaPat.IsMatch(objAlphaPattern);
		}
		public static bool IsWholeNumber(string strNumber)
		{
			Regex objNotWholeNumberPattern	=	new Regex("[^0-9]");
			return !objNotWholeNumberPattern.IsMatch(strNumber);
		}

		/// <summary>
		/// The first pattern rejects any character other than digits and '-'. The second demands an
		/// optional single leading '-' followed by digits, so "-12" passes while "1-2", "-" and ""
		/// fail.
		/// </summary>
		public static bool IsInteger(string strNumber)
		{
			Regex objNotIntPattern		=	new Regex("[^0-9-]");
			Regex objIntPattern			=	new Regex("^-[0-9]+$|^[0-9]+$");
			return !objNotIntPattern.IsMatch(strNumber) && objIntPattern.IsMatch(strNumber);
		}

		/// <summary>
		/// Null or blank input is false. The three patterns allow only digits and '.', require the
		/// string to end in a digit, and reject two dots. So ".5", "3.14" and "0" pass, while "5.",
		/// "1..2" and " 5" fail.
		/// </summary>
		public static bool IsPositiveNumber(string strNumber)
		{
			if (strNumber != null && strNumber.Trim().ToString() != "")
				{
				Regex objNotPositivePattern	= new Regex("[^0-9.]");
				Regex objPositivePattern	= new Regex("^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
				Regex objTwoDotPattern		= new Regex("[0-9]*[.][0-9]*[.][0-9]*");
				return !objNotPositivePattern.IsMatch(strNumber) && objPositivePattern.IsMatch(strNumber) && !objTwoDotPattern.IsMatch(strNumber);
				}
			else
			{
				return false;
			}

		}

		public static bool isValidIP(string strInputIP)
		{
			try
			{
				if(ValidateInput(strInputIP))
				{
					if(ValidateIP(strInputIP))
						return true;
					else
						return false;
				}
				else
					return false;

			}
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return false;
			}
		}
				
		private static bool ValidateInput(string strInputIP)
		{
			bool	retVal	=	true;
			int countFullStop	=	0;
			// ToCharArray runs before the try, so a null string throws out to isValidIP, which
			// logs it and returns false.
			char[] charArray	=	strInputIP.ToCharArray();
			try
			{
				if(strInputIP.Trim().StartsWith(".") || strInputIP.Trim().EndsWith("."))
				{
					retVal	=	false;
					return retVal;
				}	
				// Dots are counted over the first Trim().Length characters, and exactly three are
				// required; a leading or trailing dot has already failed above.
				for(int i=0; i<strInputIP.Trim().Length; i++)
				{
					if(charArray[i].ToString()==".")
						countFullStop++;
				}

				if(countFullStop!=3)
				{
					retVal	=	false;
					return retVal;
				}	
				
			}	
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);	
				return retVal;
			}
			return retVal;

		}

		private static bool ValidateIP(string strInputIP)
		{
			bool retVal=	false;
			try
			{
				// Each part must be 250–255, 200–249, or one to three digits up to 199, so leading
				// zeros such as "010" are accepted.
				if(Regex.IsMatch(strInputIP.Trim() ,@"^(?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$"))	
					retVal=	true;						
			}	
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return retVal;
			}
			return retVal;
		}

		public static bool isValidNIC(string strInputNIC)
		{
			try 
			{
				Regex objIntPattern			=	new Regex("[^0-9-]");
				// Accepts any mix of digits and hyphens, so "" and "--" pass. A null string is
				// caught and returns false.
				return !objIntPattern.IsMatch(strInputNIC);
			}
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return false;
			}
		}

		public static bool isValidPhoneNumber(string strInput)
		{
			try 
			{
				// Same rule as IsInteger, but inside a try, so null returns false instead of
				// throwing. A hyphen is allowed only at the start, so "12-34" fails.
				Regex objNotIntPattern		=	new Regex("[^0-9-]");
				Regex objIntPattern			=	new Regex("^-[0-9]+$|^[0-9]+$");
				return !objNotIntPattern.IsMatch(strInput) && objIntPattern.IsMatch(strInput);
			}
			catch(System.Exception ex)
			{
				LogApp.Log4Net.WriteException(ex);
				return false;
			}
		}

        /// <summary>
        /// Returns the first suspicious token found, or an empty string when there is none. A null
        /// Input is logged and also returns empty, the same as clean input. Symbols are matched as
        /// case-sensitive substrings in list order, so "a;--" returns "--", and '_', '@' and '='
        /// flag ordinary text such as email addresses.
        /// </summary>
        public static string CheckSQLInjection(string Input)
        {
            try
            {
                if (FirstLevelSQLInjection.Count == 0)
                {
                    FirstLevelSQLInjection.Add("--");
                    FirstLevelSQLInjection.Add(";--");
                    FirstLevelSQLInjection.Add(";");
                    FirstLevelSQLInjection.Add("/*");
                    FirstLevelSQLInjection.Add("*/");
                    FirstLevelSQLInjection.Add("@@");
                    FirstLevelSQLInjection.Add("_");
                    FirstLevelSQLInjection.Add("@");
                    FirstLevelSQLInjection.Add("<");
                    FirstLevelSQLInjection.Add(">");
                    FirstLevelSQLInjection.Add("]");
                    FirstLevelSQLInjection.Add("[");
                    FirstLevelSQLInjection.Add("?");
                    FirstLevelSQLInjection.Add("'");
                    FirstLevelSQLInjection.Add("|");
                    FirstLevelSQLInjection.Add(";");
                    FirstLevelSQLInjection.Add("xp_");
                    FirstLevelSQLInjection.Add("=");
                }

                for (int i = 0; i < FirstLevelSQLInjection.Count; i++)
                {
                    if (Input.Contains(FirstLevelSQLInjection[i].ToString()))
                        return FirstLevelSQLInjection[i].ToString();
                }

                if (SecondLevelSQLInjection.Count == 0)
                {
                    SecondLevelSQLInjection.Add("char");
                    SecondLevelSQLInjection.Add("nchar");
                    SecondLevelSQLInjection.Add("varchar");
                    SecondLevelSQLInjection.Add("nvarchar");
                    SecondLevelSQLInjection.Add("alter");
                    SecondLevelSQLInjection.Add("create");
                    SecondLevelSQLInjection.Add("begin");
                    SecondLevelSQLInjection.Add("cast");
                    SecondLevelSQLInjection.Add("cursor");
                    SecondLevelSQLInjection.Add("declare");
                    SecondLevelSQLInjection.Add("delete");
                    SecondLevelSQLInjection.Add("drop");
                    SecondLevelSQLInjection.Add("end");
                    SecondLevelSQLInjection.Add("exec");
                    SecondLevelSQLInjection.Add("execute");
                    SecondLevelSQLInjection.Add("fetch");
                    SecondLevelSQLInjection.Add("insert");
                    SecondLevelSQLInjection.Add("kill");
                    SecondLevelSQLInjection.Add("open");
                    SecondLevelSQLInjection.Add("select");
                    SecondLevelSQLInjection.Add("sys");
                    SecondLevelSQLInjection.Add("sysobjects");
                    SecondLevelSQLInjection.Add("syscolumns");
                    SecondLevelSQLInjection.Add("table");
                    SecondLevelSQLInjection.Add("update");
                    SecondLevelSQLInjection.Add("shutdown");
                    SecondLevelSQLInjection.Add("wait");
                }

                // Keywords match only as whole lowercased tokens: "DROP table" returns "drop",
                // while "dropped" or "drop," do not match. The second split treats '\r' and '\n'
                // as separate delimiters, so a line holding just "delete" matches.
                Input = Input.ToLower();
                
                string[] spaceSeperatedWords = Input.Split(" ".ToCharArray());

                for (int i = 0; i < spaceSeperatedWords.Length; i++)
                {
                    if (SecondLevelSQLInjection.Contains(spaceSeperatedWords[i]))
                        return spaceSeperatedWords[i];
                }
                string[] enterSeparatedWords = Input.Split("\r\n".ToCharArray());

                for (int i = 0; i < enterSeparatedWords.Length; i++)
                {
                    if (SecondLevelSQLInjection.Contains(enterSeparatedWords[i]))
                        return enterSeparatedWords[i];
                }
            }
            catch (System.Exception ex)
            {
                LogApp.Log4Net.WriteException(ex);

            }

            return string.Empty;
        }
		
	}
}
