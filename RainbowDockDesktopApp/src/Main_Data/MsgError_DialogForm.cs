/*
 * Shows a borderless connection-error dialog for a numeric code, with a title, a description, an
 * "Error Code #n" line, a cross icon and an action button. SetData is the entry point: it stores
 * the code, looks up the texts through GetTitle and GetErrorText, and lets Set_btn_Action switch
 * between a waiting state and a dismissable state. Only codes 11 and 12 have their own texts and
 * button states. The action button and the close label both call ClearOpenedForm on the main form
 * before closing, and every method logs and swallows its own exceptions.
 */
using System;
using System.Windows.Forms;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Properties;
using LogApp;

namespace RainbowDockDesktopApp.Main_Data
{
    public partial class MsgError_DialogForm : Form
    {
        /// <summary>
        /// Starts at 11 until SetData or the errCode setter replaces it.
        /// </summary>
        private int ErrorCodeNow = 11;

        /// <summary>
        /// Only reads and writes the stored code; setting it changes no label or button state,
        /// which only SetData does.
        /// </summary>
        public int errCode
        {
            get 
            {
                return ErrorCodeNow;
            }
            set 
            {
                ErrorCodeNow = value;
            }
        }

        public MsgError_DialogForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        #region mEMBER FUNCTIONS

        private delegate void DSetData(int Error_Code);
        public void SetData(int _ErrorCode)
        {
            try
            {
                // Calls itself again on the UI thread through Invoke when the caller is on another
                // thread.
                if (InvokeRequired) { Invoke(new DSetData(this.SetData), new object[] { _ErrorCode }); }
                else
                {
                    ErrorCodeNow = _ErrorCode;
                    string str_Title = "";
                    string str_Text = "";
                    string str_IconText = "Error";
                    // The code is turned into a string here and parsed back in GetTitle and
                    // GetErrorText, so that round trip succeeds for any int.
                    str_Title = GetTitle(_ErrorCode.ToString());
                    str_Text = GetErrorText(_ErrorCode.ToString());
                    // For example, 12 gives "Error Code #12"; the number is shown even for codes
                    // that have no texts.
                    string str_CodeText = "Error Code #" + _ErrorCode;

                    SetIcon(str_IconText);
                    lbl_CONNECTION.Text = str_Title;
                    lbl_ErrorCode.Text = str_CodeText;
                    lbl_Reason.Text = str_Text;
                    // Runs last; for codes other than 11 and 12 the wait picture and button keep
                    // whatever state they already had.
                    Set_btn_Action(_ErrorCode);
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private void SetIcon(string _IconText)
        {
            try
            {
                // Only "Error" sets an image, and SetData always passes that value, so the cross
                // image is applied again on every call.
                if (_IconText == "Error")
                {
                    lbl_Error_Img.Image = Resources.Cross_42;
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private void Set_btn_Action(int errCode)
        {
            try
            {
                // Code 11 shows the wait animation with a disabled "CONNECTING" button; code 12
                // hides it and enables an "OK" button that closes the dialog.
                if (errCode == 11)
                {
                    SetControls(true, "CONNECTING", false);
                }
                else if (errCode == 12)
                {
                    SetControls(false, "OK", true);
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private delegate void DSetControls(bool IsP, string BText, bool BEnabled);
        private void SetControls(bool isShowPB_Wait, string BtnText, bool BtnEnabled)
        {
            try
            {
                // Same thread change as in SetData, so this method can also be called directly
                // from any thread.
                if (InvokeRequired) { Invoke(new DSetControls(this.SetControls), new object[] { isShowPB_Wait, BtnText, BtnEnabled }); }
                else
                {
                    pictureBox_Wait.Visible = isShowPB_Wait;
                    btn_Action.Text = BtnText;
                    btn_Action.Enabled = BtnEnabled;
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }


        // Active Form Size and Location
        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                // Re-centres over the parent or owner; the event arguments are ignored.
                CenterToParent();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private void btn_Action_Click(object sender, EventArgs e)
        {
            try
            {
                // The main form is notified first; if ClearOpenedForm throws, the exception is
                // logged, Close is skipped and the dialog stays open.
                FormMain.controller.formMain.ClearOpenedForm();
                Close();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        private String GetTitle(String CodeNum)
        {
            // Returns "Error" for any code without a title, and also if parsing or the resource
            // lookup throws.
            String MessageResult = "Error";
            try
            {
                int IntCodeNum = Convert.ToInt32(CodeNum);
                if (IntCodeNum == 11)
                {
                    MessageResult = ResourceStrings.GetStr_FromResources("MsgStr023_Title");
                }
                else if (IntCodeNum == 12)
                {
                    MessageResult = ResourceStrings.GetStr_FromResources("MsgStr024_Title");
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
            return MessageResult;
        }

        private String GetErrorText(String CodeNum)
        {
            // Returns "Failed." for any other code; 11 and 12 use the same resource numbering as
            // GetTitle, without the _Title suffix.
            String MessageResult = "Failed.";
            try
            {
                int IntCodeNum = Convert.ToInt32(CodeNum);
                if (IntCodeNum == 11)
                {
                    MessageResult = ResourceStrings.GetStr_FromResources("MsgStr023");
                }
                else if (IntCodeNum == 12)
                {
                    MessageResult = ResourceStrings.GetStr_FromResources("MsgStr024");
                }
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
            return MessageResult;
        }

        private void lbl_Close_Click(object sender, EventArgs e)
        {
            try
            {
                // Same two steps as btn_Action_Click, so both ways of closing notify the main
                // form.
                FormMain.controller.formMain.ClearOpenedForm();
                Close();
            }
            catch (Exception err)
            {
                Log4Net.WriteLog(err.ToString(), LogType.Error);
            }
        }

        #endregion mEMBER FUNCTIONS
    }
}
