/*
 * Lookup and layout helpers for the busy-lamp tab. They fetch localized strings, and they compute
 * the grid that places users two per row: Get_Division_RoundUP gives the row count, Get_Cells
 * builds one cell per position, and Get_IncrementinSize_Px turns extra rows into extra height. A
 * comparer orders users by numeric extension, and a small Cell type records a grid position. Each
 * helper logs failures and returns a default.
 */
using JsonMessagesRainbow;
using LogApp;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Rainbow.Model;
using RainbowDockDesktopApp.Lang_Files;
using System;
using System.Collections.Generic;

namespace RainbowDockDesktopApp.Tab_BLF
{
    class Constants_BLF
    {
        
       
        /// <summary>
        /// Creates a new ResourceFilesHelper on every call and returns the string it gives for
        /// StringName. If the lookup throws, an empty string is returned.
        /// </summary>
        public static string GetStr_UControl_BLF_Resource(string StringName)
        {
            string ChatTemplate = string.Empty;
            try
            {
                RainbowDockDesktopApp.Lang_Files.ResourceFilesHelper resource_Factory = new ResourceFilesHelper();
                ChatTemplate = resource_Factory.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return ChatTemplate;
        }
         
        /// <summary>
        /// Only a name equal to "Unassigned", ignoring case, is replaced with the localized label.
        /// Any other name is returned unchanged, and a null name yields an empty string.
        /// </summary>
        public static string Get_GroupName(string GName)
        {
            string gName = string.Empty;
            try
            {
                string GName_Copy = GName;
                if ("Unassigned".ToLower() == GName_Copy.ToLower())
                {
                    GName_Copy = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_Group_Unassigned");
                }
                gName = GName_Copy;
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return gName;
        }
        public static string Get_Ext_Abbrv()
        {
            string Ext_Abbrv = string.Empty;
            try
            {
                Ext_Abbrv = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_Ext");
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return Ext_Abbrv;
        }
        /// <summary>
        /// Turns null, empty or whitespace-only input into an empty string. Any other value is
        /// returned unchanged.
        /// </summary>
        public static string Get_StringValue(string Val)
        {
            string value = string.Empty;
            try
            {
                if (!string.IsNullOrWhiteSpace(Val))
                {
                    value = Val;
                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return value;
        }
         
        /// <summary>
        /// Extra height needed beyond the first row of a two-column grid. For example, a Count of 5
        /// needs 3 rows, giving 2 × tLP_Users_Row_Height. A Count of 2 or less adds 0.
        /// </summary>
        public static int Get_IncrementinSize_Px(int Count)
        {
            int increment_in_size = 0;
            try
            {
              int  RuleOfHalf_Rem = 1;
                if(Count > 2)
                {
                    RuleOfHalf_Rem = Get_Division_RoundUP(Count, 2); 
                    increment_in_size = BLFTabController.tLP_Users_Row_Height * (RuleOfHalf_Rem -1);
                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return increment_in_size;
        }

        /// <summary>
        /// Integer ceiling division. For example, Total 5 and MaxLimit 2 give (5+1)/2 = 3. A
        /// MaxLimit of 0 throws, and the error is logged with 1 returned.
        /// </summary>
        public static int Get_Division_RoundUP(int Total, int MaxLimit)
        {
            int Quotient = 1;
            try
            {
                Quotient = (Total + MaxLimit - 1) / MaxLimit;
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return Quotient;
        }

        /// <summary>
        /// Always adds cells in pairs, so an odd Count gets one trailing cell with no user. For
        /// example, a Count of 3 gives 2 rows and 4 cells. A Count of 0 gives no cells.
        /// </summary>
        public static List<Cell> Get_Cells(int Count)
        {
            List<Cell> Cells = new List<Cell>();
            try
            {
                int RuleOfHalf_Rem = Get_Division_RoundUP(Count, 2); 
                for (int i = 0; i < RuleOfHalf_Rem; i++)
                {
                    Cell c1 = new Cell();
                    c1.column = 0;
                    c1.row = i;

                    Cell c2 = new Cell();
                    c2.column = 1;
                    c2.row = i;
                    Cells.Add(c1);
                    Cells.Add(c2);
                }
            }
            catch (Exception ec)
            {
                Log4Net.WriteLog(ec.ToString(), LogType.ERROR);
            }
            return  Cells;
        }
         
    }
    public class SortByExt_UsersEntity : IComparer<UsersEntity>
    {
        /// <summary>
        /// Orders users by numeric extension, with blank extensions after filled ones.
        /// Convert.ToInt32 throws on a non-numeric extension. When both are blank the result is 0,
        /// so they compare as equal.
        /// </summary>
        public int Compare(UsersEntity x, UsersEntity y)
        {
            if (!string.IsNullOrWhiteSpace(x.phonePbx) && !string.IsNullOrWhiteSpace(y.phonePbx))
            {
                int a = Convert.ToInt32(x.phonePbx);
                int b = Convert.ToInt32(y.phonePbx);
                return a - b;
            }
            else
            {
                if (string.IsNullOrWhiteSpace(x.phonePbx))
                {
                    return string.IsNullOrWhiteSpace(y.phonePbx) ? 0 : 1;
                }
                else if (string.IsNullOrWhiteSpace(y.phonePbx))
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }

        }
    }
    /// <summary>
    /// A grid position. Row and column stay -1 until assigned, and isEmpty starts true.
    /// </summary>
    public class Cell
    {
       public bool isEmpty = true;
        public int column = -1;
        public int row = -1;
    }
}
