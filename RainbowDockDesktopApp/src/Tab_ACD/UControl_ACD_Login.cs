/*
 * Hosts the agent sign-in form. SetInitials is the entry point: it fills the ID and password,
 * returns the form to its idle state, sets the placeholder texts and binds the phone choices. The
 * placeholder and field handlers keep each text box either empty with a grey hint or holding real
 * input, and they keep the extension box digits-only. A login click copies the chosen phone, the
 * extension, the ID and the password into FormMain.controller.ACDTab_Controller and starts the
 * connection. While it runs, the form stays greyed out with the spinner showing, until
 * SetControlsForLogin(false) is called, possibly from another thread. Every handler catches and
 * logs its own exceptions, so one failure never reaches the form.
 */
using LogApp;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.Properties;
using RainbowDockDesktopApp.RandomClasses;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_ACD_Login : UserControl
    {
        #region Private Fields

        /// <summary>
        /// Lets SetControlsForLogin re-invoke itself on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void DSetControlsForLogin(bool IsP);

        /// <summary>
        /// Holds the localized extension hint so tb_PhysicalExt_TextChanged can tell the hint apart
        /// from typed input. It stays empty until SetAllPlaceHolder runs from SetInitials.
        /// </summary>
        private string PH_PhysicalExtension = "";

        /// <summary>
        /// Holds the device option list that Load_AgentDeviceOptions builds. The combo box binds to
        /// the list itself rather than to this BindingSource.
        /// </summary>
        private BindingSource BindingSourceDeviceOptions = new BindingSource();

        #endregion Private Fields

        #region Public Constructors

        public UControl_ACD_Login()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // If InitializeComponent throws, the error is only logged, and the control can be
                // left partly built.
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// Call this each time the panel is shown. Resetting the controls first sets
        /// panel_Login.Tag to true, which re-arms the login click. Binding the device list last
        /// fires comboBox_AgentDevice_SelectedIndexChanged, which then places the extension row and
        /// the login button for the selected option.
        /// </summary>
        public void SetInitials(string _Username, string _Password)
        {
            try
            {
                this.tb_Username.Text = _Username;
                this.tb_Password.Text = _Password;
                SetControlsForLogin(false);
                SetAllPlaceHolder();

                Load_AgentDeviceOptions();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Shows the hint in each empty field. The true flag marks the password box, which is
        /// handled as a password field. The extension hint is also cached for the digit filter.
        /// </summary>
        private void SetAllPlaceHolder()
        {
            try
            {
                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_AgentID"), this.tb_Username, false);
                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_Password"), this.tb_Password, true);
                string _PH_PhysicalExtension = GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_PhysicalExtension");
                Constants.SetPlaceHolder(_PH_PhysicalExtension, tb_PhysicalExt, false);
                PH_PhysicalExtension = _PH_PhysicalExtension;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Each Enter handler removes its hint so the user types into an empty box, and the
        /// matching Leave handler puts the hint back. Fill_PhysicalExt calls the extension pair
        /// directly with null arguments, so these handlers must never read sender or e.
        /// </summary>
        private void tb_Username_Enter(object sender, EventArgs e)
        {
            try
            {
                Constants.ClearPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_AgentID"), this.tb_Username, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_Password_Enter(object sender, EventArgs e)
        {
            try
            {
                Constants.ClearPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_Password"), this.tb_Password, true);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_PhysicalExt_Enter(object sender, EventArgs e)
        {
            try
            {
                Constants.ClearPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_PhysicalExtension"), this.tb_PhysicalExt, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_Username_Leave(object sender, EventArgs e)
        {
            try
            {
                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_AgentID"), this.tb_Username, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_Password_Leave(object sender, EventArgs e)
        {
            try
            {
                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_Password"), this.tb_Password, true);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_PhysicalExt_Leave(object sender, EventArgs e)
        {
            try
            {
                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_PhysicalExtension"), this.tb_PhysicalExt, false);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void panel_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is set only by EnableControls. Null, before any reset, or true lets the
                // click through. False means a login is already running, so repeated clicks on the
                // panel, label or image are ignored.
                if (panel_Login.Tag != null && (bool)panel_Login.Tag == false)
                {
                    return;
                }
                this.SetControlsForLogin(true);

                // The selected item is one of the three options built in Get_AgentDeviceOptions.
                // Its OptionID ("office", "nomadic" or "other") is what the controller stores, and
                // what Load_AgentDeviceOptions reads back next time to restore the selection.
                AgentDeviceOptions AgDevOpt = (AgentDeviceOptions)this.comboBox_AgentDevice.SelectedItem;
                FormMain.controller.ACDTab_Controller.AgentDeviceOption = AgDevOpt.OptionID;

                string PH_String = GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_PhysicalExtension");
                string Phys_Ext = this.tb_PhysicalExt.Text.Trim();

                // If the box still shows its hint, the controller keeps its previously stored
                // extension. Any other text, including an empty box, replaces it.
                if (Phys_Ext != PH_String)
                {
                    FormMain.controller.ACDTab_Controller.ACD_PhysicalExtension = Phys_Ext.Trim();
                }

                string ID = this.tb_Username.Text.Trim();
                if (ID == GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_AgentID"))
                {
                    ID = string.Empty;
                }
                FormMain.controller.ACDTab_Controller.ACD_AgentID = ID;
                // The password is passed exactly as typed, without trimming, while the ID is
                // trimmed. The password is also left out of the log line below.
                string Pwd = this.tb_Password.Text;
                if (Pwd == GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_Password"))
                {
                    Pwd = string.Empty;
                }
                FormMain.controller.ACDTab_Controller.ACD_Password = Pwd;

                Log4Net.WriteLog("Login Agent Clicked: ACD_AgentID [ " + ID +
                    " ] PhysicalExt [ " + Phys_Ext +
                    " ] AgentDeviceOption [ " + AgDevOpt.OptionID + " ]",
                    LogType.INFORM);

                // This runs only after the option, extension, ID and password are all set on the
                // controller. Nothing in this control re-enables the form afterwards, so the
                // caller must call SetControlsForLogin(false) or SetInitials when the attempt
                // ends.
                FormMain.controller.ACDTab_Controller.Connect_ClientAccount_Rbw("FromMain", "FromMain");
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Each text box sits inside a padded panel. Clicking the padding moves focus into the box,
        /// which fires its Enter handler and clears the hint.
        /// </summary>
        private void panel_Username_Click(object sender, EventArgs e)
        {
            try
            {
                this.tb_Username.Focus();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void panel_Password_Click(object sender, EventArgs e)
        {
            try
            {
                this.tb_Password.Focus();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void panel_PhysicalExt_Click(object sender, EventArgs e)
        {
            try
            {
                this.tb_PhysicalExt.Focus();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Switches the form between busy (spinner on, inputs grey and disabled, login blocked) and
        /// idle. A call from a worker thread is marshalled to the UI thread with a blocking Invoke,
        /// then returns, so the control changes below always run on the UI thread.
        /// </summary>
        public void SetControlsForLogin(bool isProcessing)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DSetControlsForLogin(SetControlsForLogin), new object[] { isProcessing });
                    return;
                }

                if (isProcessing)
                {
                    ShowGif(true);
                    EnableControls(false);
                }
                else
                {
                    ShowGif(false);
                    EnableControls(true);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void ShowGif(bool IsShow)
        {
            try
            {
                this.pictureBox1.Visible = IsShow;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void EnableControls(bool isEnable)
        {
            try
            {
                // Stores the enabled state where panel_Login_Click can check it, so a busy form
                // ignores login clicks.
                this.panel_Login.Tag = isEnable;

                // This grey matches the 204,204,204 border panels, so disabled fields blend into
                // their borders. Enabling restores white, and ControlLight for the combo box row.
                Color Col = Color.FromArgb(204, 204, 204);
                if (isEnable)
                {
                    this.panel_Username.BackColor = Color.White;
                    this.panel_Password.BackColor = Color.White;
                    this.panel_PhysicalExt.BackColor = Color.White;

                    this.panel_AgentDevice.BackColor = SystemColors.ControlLight;
                    this.comboBox_AgentDevice.BorderColor = SystemColors.ControlLight;

                    this.tb_Username.BackColor = Color.White;
                    this.tb_Password.BackColor = Color.White;
                    this.tb_PhysicalExt.BackColor = Color.White;
                }
                else
                {
                    this.panel_Username.BackColor = Col;
                    this.panel_Password.BackColor = Col;
                    this.panel_PhysicalExt.BackColor = Col;

                    this.panel_AgentDevice.BackColor = Col;
                    this.comboBox_AgentDevice.BorderColor = Col;

                    this.tb_Username.BackColor = Col;
                    this.tb_Password.BackColor = Col;
                    this.tb_PhysicalExt.BackColor = Col;
                }

                this.lbl_Login.Enabled = isEnable;
                this.lbl_Login_Img.Enabled = isEnable;
                this.panel_AgentDevice.Enabled = isEnable;
                this.comboBox_AgentDevice.Enabled = isEnable;
                this.panel_PhysicalExt.Enabled = isEnable;
                this.tb_PhysicalExt.Enabled = isEnable;
                this.panel_Username.Enabled = isEnable;
                this.panel_Password.Enabled = isEnable;
                this.tb_Username.Enabled = isEnable;
                this.tb_Password.Enabled = isEnable;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Clears the extension and shows or hides its row. It then moves the login button 56 px
        /// below the last visible row. For example, with the extension row at Y=200 the button goes
        /// to Y=256; with it hidden, the button goes 56 px below the device row.
        /// </summary>
        private void ShowPhysicalExt(bool IsShow)
        {
            try
            {
                this.tb_PhysicalExt.Text = string.Empty;
                panel_PhysicalExt_Border.Visible = IsShow;

                Constants.SetPlaceHolder(GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_PH_PhysicalExtension"), this.tb_PhysicalExt, false);
                if (IsShow)
                {
                    Point Pnt1 = this.panel_PhysicalExt_Border.Location;
                    Pnt1.Y = Pnt1.Y + 56;
                    this.panel_Login.Location = Pnt1;
                }
                else
                {
                    Point Pnt2 = this.panel_AgentDevice_Border.Location;
                    Pnt2.Y = Pnt2.Y + 56;
                    this.panel_Login.Location = Pnt2;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// This also fires when Load_AgentDeviceOptions binds or selects, not only when the user
        /// picks an option. Only "other" shows the extension row. Fill_PhysicalExt then puts back
        /// the stored extension for that choice.
        /// </summary>
        private void comboBox_AgentDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                AgentDeviceOptions AgDevOpt = (AgentDeviceOptions)this.comboBox_AgentDevice.SelectedItem;
                if (AgDevOpt.OptionID == "other")
                {
                    ShowPhysicalExt(true);
                }
                else
                {
                    ShowPhysicalExt(false);
                }
                Fill_PhysicalExt(AgDevOpt.OptionID);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void Load_AgentDeviceOptions()
        {
            try
            {
                ArrayList _Collection = Get_AgentDeviceOptions();
                // Clearing DataSource first drops the old binding, so calling SetInitials again
                // rebinds the new list instead of stacking onto the old one.
                comboBox_AgentDevice.DataSource = null;

                BindingSourceDeviceOptions.DataSource = _Collection;
                comboBox_AgentDevice.DataSource = BindingSourceDeviceOptions.DataSource;

                string PREV_DEV_Opt = FormMain.controller.ACDTab_Controller.AgentDeviceOption;

                // The indexes 0, 1 and 2 depend on the order of Get_AgentDeviceOptions: office,
                // nomadic, other. Any other stored value, including null, leaves whatever
                // selection the binding made.
                if (PREV_DEV_Opt == "office")
                {
                    comboBox_AgentDevice.SelectedIndex = 0;
                }
                else if (PREV_DEV_Opt == "nomadic")
                {
                    comboBox_AgentDevice.SelectedIndex = 1;
                }
                else if (PREV_DEV_Opt == "other")
                {
                    comboBox_AgentDevice.SelectedIndex = 2;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Only "other" loads the controller's stored extension. Every other option uses an empty
        /// string. A blank value goes through the Leave path to set the hint, and a real number
        /// goes through the Enter path to clear it, before the text is assigned.
        /// </summary>
        private void Fill_PhysicalExt(string DevOptionID)
        {
            try
            {
                string Phys_Ext = "";

                if (DevOptionID == "other")
                {
                    Phys_Ext = FormMain.controller.ACDTab_Controller.ACD_PhysicalExtension;
                }

                if (string.IsNullOrWhiteSpace(Phys_Ext))
                {
                    this.tb_PhysicalExt_Leave(null, null);
                }
                else
                {
                    this.tb_PhysicalExt_Enter(null, null);
                    this.tb_PhysicalExt.Text = Phys_Ext;
                }
                Log4Net.WriteLog("Entering PhysicalExt [ " + Phys_Ext + " ]", LogType.INFORM);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The keys are fixed protocol values and the labels are localized. If a lookup throws, the
        /// list built so far is still returned, with fewer than three items, which would break the
        /// index mapping in Load_AgentDeviceOptions.
        /// </summary>
        private ArrayList Get_AgentDeviceOptions()
        {
            ArrayList DevOptions = new ArrayList();
            try
            {
                string DevKey = string.Empty;
                string DevValue = string.Empty;

                DevKey = "office";
                DevValue = GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_MyOfficePhone");
                AgentDeviceOptions OfficePhone = new AgentDeviceOptions(DevKey, DevValue);
                DevOptions.Add(OfficePhone);

                DevKey = "nomadic";
                DevValue = GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_MyNomadicPhone");
                AgentDeviceOptions NomadPhone = new AgentDeviceOptions(DevKey, DevValue);
                DevOptions.Add(NomadPhone);

                DevKey = "other";
                DevValue = GetStr_UControl_ACD_Login_Resource("UControl_ACD_Login_AnotherExtension");
                AgentDeviceOptions Other = new AgentDeviceOptions(DevKey, DevValue);
                DevOptions.Add(Other);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return DevOptions;
        }

        /// <summary>
        /// This catches pasted or assigned text that KeyPress never saw. Setting Text fires this
        /// handler again, so it trims one character per pass until only digits remain. For example,
        /// "1a2" becomes "1a" and then "1". The hint text is exempt, so showing the hint does not
        /// trim it.
        /// </summary>
        private void tb_PhysicalExt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (Regex.IsMatch(tb_PhysicalExt.Text, @"[^0-9]") && tb_PhysicalExt.Text != PH_PhysicalExtension)
                {
                    tb_PhysicalExt.Text = tb_PhysicalExt.Text.Remove(tb_PhysicalExt.Text.Length - 1);

                    tb_PhysicalExt.SelectionStart = tb_PhysicalExt.Text.Length;
                    tb_PhysicalExt.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void tb_PhysicalExt_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Control characters such as Backspace are allowed so editing still works. Every
                // other non-digit key is dropped before it reaches the box.
                if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Builds a new helper on every call and returns an empty string if the lookup fails. The
        /// placeholder comparisons above all rely on this method returning the same string each
        /// time.
        /// </summary>
        private static string GetStr_UControl_ACD_Login_Resource(string StringName)
        {
            string _String = string.Empty;

            try
            {
                ResourceFilesHelper ResHelper = new ResourceFilesHelper();
                _String = ResHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return _String;
        }

        #endregion Private Methods
    }
}
