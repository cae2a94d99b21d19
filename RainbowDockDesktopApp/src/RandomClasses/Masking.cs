/*
 * Builds every form of a caller's number that a CRM contact search may hold. The list starts with
 * the trimmed number and, for an international number, its "+"/"00" twin. Then the digits alone
 * are poured into each CRM mask and into two zero-padded extension masks, skipping any result
 * already in the list.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class Masking
    {

        public static ArrayList Get_AllFormatedNumbers(string PhoneNumber, ArrayList CRM_MaskFormatsList)
        {
            ArrayList numbersFormated = new ArrayList();
            try
            {
                // This is a copy, so adding the extension masks below leaves the caller's list
                // unchanged.
                ArrayList CRM_Masks = new ArrayList(CRM_MaskFormatsList);

                string originalNumber = PhoneNumber?.Trim();

                if (originalNumber != null && originalNumber.Trim() != String.Empty)
                {
                    numbersFormated.Add(originalNumber);

                    if (originalNumber.StartsWith("00") || originalNumber.StartsWith("+"))
                    {
                        string modifiedNumber = string.Empty;

                        modifiedNumber = originalNumber;

                        // Example: "+44123" gives "0044123", and "0044123" gives "+44123".
                        if (originalNumber.StartsWith("+"))
                        {
                            modifiedNumber = modifiedNumber.TrimStart('+');
                            modifiedNumber = "00" + modifiedNumber;
                        }
                        else
                        {
                            modifiedNumber = modifiedNumber.TrimStart("00".ToCharArray());
                            modifiedNumber = "+" + modifiedNumber;
                        }
                        numbersFormated.Add(modifiedNumber);
                    }


                    originalNumber = Regex.Replace(originalNumber, "[^0-9]", "");


                    // The 9- and 8-digit zero masks are added only when the caller's list lacks
                    // "00000000"; they are tried after the CRM masks.
                    if (!CRM_Masks.Contains("00000000"))
                    {
                        CRM_Masks.Add("000000000");
                        CRM_Masks.Add("00000000");
                    }

                    foreach (string format in CRM_Masks)
                    {
                        string format_modified = format;
                        string numberString_trimed = originalNumber;


                        // A mask's length in digits is its count of '#', or its count of '0' for a
                        // mask starting with "00000000". The number keeps only that many trailing
                        // digits, or all of them when it is shorter.
                        int sharpCount = (format.Split('#').Length - 1);

                        if (format.StartsWith("00000000")) // if it is extNum format
                        {
                            sharpCount = (format.Split('0').Length - 1);
                        }

                        // keep only the last digits of the number, as many as the format has placeholders
                        if (numberString_trimed.Length >= sharpCount) // number
                        {
                            numberString_trimed = numberString_trimed.Substring(numberString_trimed.Length - sharpCount);
                        }

                        // if the current format is not the extension format, escape the '0' chars so they are written literally
                        if (!format.StartsWith("00000000"))
                        {
                            // Escaping keeps a '0' in a CRM mask as a literal character, because
                            // in .NET custom numeric formats an unescaped '0' is a zero-padding
                            // placeholder. Example: digits "07700900123" with mask "0#### ######"
                            // keep "7700900123" and print "07700 900123". Extension masks keep
                            // their zeros as placeholders, so "12345" becomes "00012345".
                            format_modified = format_modified.Replace("0", @"\0");
                        }

                        // A number with no digits, such as "****", makes long.Parse throw; the
                        // catch then returns the list gathered so far.
                        long numberInFormat = long.Parse(numberString_trimed);
                        numberString_trimed = string.Format("{0:" + format_modified + "}", numberInFormat);

                        if (!numbersFormated.Contains(numberString_trimed))
                        {
                            numbersFormated.Add(numberString_trimed);
                        }
                    }

                }

                return numbersFormated;
            }
            catch (Exception ex)
            {
                // "****" and "Not Known" skip the error entry; the number itself is always logged
                // at debug level.
                if ((PhoneNumber?.Trim() != "****") && (PhoneNumber?.Trim() != "Not Known"))
                {
                    LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
                }
                LogApp.Log4Net.WriteLog("Error & Incoming Phone Number: [ " + PhoneNumber?.Trim() + " ]", LogApp.LogType.DEBUG);

                return numbersFormated;
            }
        }
    }
}
