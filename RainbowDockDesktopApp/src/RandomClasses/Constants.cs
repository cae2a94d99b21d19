/*
 * Sets up the application log and manages grey placeholder text in text boxes and combo boxes.
 * initLogs configures LogApp.Log4Net's categories, file and rotation, then writes a first entry.
 * SetPlaceHolder and ClearPlaceHolder, along with their combo-box twins, switch a box between
 * placeholder text and user text.
 */
using System;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.RandomClasses
{
    public class Constants
    {
        public static void initLogs()
        {
            try
            {
                //Init_Logs
                bool EnableDebug = true;
                LogApp.Log4Net.EnableSECURELOG = EnableDebug;
                LogApp.Log4Net.EnableGENERALLOG = EnableDebug;
                LogApp.Log4Net.EnableERRORLOG = EnableDebug;
                LogApp.Log4Net.EnableDBLOG = EnableDebug;
                LogApp.Log4Net.EnableCOMMSLOG = EnableDebug;
                LogApp.Log4Net.EnableTELEPHONYLOG = EnableDebug;
                // The log file sits in a Logs folder beside the executable; FileSize and
                // TotalFiles are both set to 10.
                LogApp.Log4Net.FileName = "RainbowDock Log.txt";
                LogApp.Log4Net.FilePath = System.IO.Directory.GetParent(Application.ExecutablePath).ToString() + @"\Logs";
                LogApp.Log4Net.FileSize = 10;
                LogApp.Log4Net.TotalFiles = 10;
                LogApp.Log4Net.Activate(false);
                LogApp.Log4Net.WriteLog("Loging Started", LogApp.LogType.DEBUG);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }

        }
        /// <summary>
        /// Shows PlaceHolder in silver when the box is empty or already shows it; any other text is
        /// left alone. For a password box, masking is turned off so the hint stays readable.
        /// </summary>
        public static void SetPlaceHolder(string PlaceHolder, TextBox tBox, bool IsPassword)
        {
            try
            {
                if (tBox.Text == string.Empty || tBox.Text == PlaceHolder)
                {
                    tBox.Text = PlaceHolder;
                    tBox.ForeColor = System.Drawing.Color.Silver;
                    if (IsPassword == true)
                    {
                        tBox.UseSystemPasswordChar = false;
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Removes the text only when it equals PlaceHolder, but always restores the dark grey
        /// typing colour (94, 94, 94) and, for a password box, masking.
        /// </summary>
        public static void ClearPlaceHolder(string PlaceHolder, TextBox tBox, bool IsPassword)
        {
            try
            {
                if (tBox.Text == PlaceHolder)
                {
                    tBox.Text = string.Empty;
                }
                tBox.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
                if (IsPassword == true)
                {
                    tBox.UseSystemPasswordChar = true;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Same as SetPlaceHolder for a ComboBox, without password handling.
        /// </summary>
        public static void SetPlaceHolder_CBox(string PlaceHolder, ComboBox tBox, bool IsPassword)
        {
            try
            {
                if (tBox.Text == string.Empty || tBox.Text == PlaceHolder)
                {
                    tBox.Text = PlaceHolder;
                    tBox.ForeColor = System.Drawing.Color.Silver;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
        /// <summary>
        /// Same as ClearPlaceHolder for a ComboBox, restoring black text.
        /// </summary>
        public static void ClearPlaceHolderr_CBox(string PlaceHolder, ComboBox tBox, bool IsPassword)
        {
            try
            {
                if (tBox.Text == PlaceHolder)
                {
                    tBox.Text = string.Empty;
                }
                tBox.ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
