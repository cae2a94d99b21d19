/*
 * Builds a login panel from two hint-text input boxes and a login button. Both the typed boxes and
 * a pre-fill from the saved main settings feed the button handler. The handler checks the boxes,
 * switches the panel to busy and passes the trimmed name and password to the controller's licence
 * handler. The panel's Tag holds the busy state that gates repeat clicks. The busy switch and the
 * error label re-invoke themselves on the control's own thread, so any thread can call them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Main_Data
{
    /// <summary>
    /// Wraps one borderless TextBox with an icon label inside a grey one-pixel border. The owner
    /// sets isPassword before SetPlaceHolder, because every hint call passes that flag along.
    /// </summary>
    public class UControl_TextBoxLogin : UserControl
    {
        public bool isPassword = false;
        /// <summary>
        /// Hint text for this box. Login validation also reads it, so a box whose text equals the
        /// hint counts as empty.
        /// </summary>
        public string PlaceHolder = "";

        private IContainer components;
        private Panel panel_User_Border;
        public TextBox tb_TextField;
        public Label lbl_Img;
        public Panel panel_Main;

        public UControl_TextBoxLogin()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Stores the hint and applies it through the shared helper at once, not only on the next
        /// Leave.
        /// </summary>
        public void SetPlaceHolder(string _PlaceHolder)
        {
            try
            {
                PlaceHolder = _PlaceHolder;
                RandomClasses.Constants.SetPlaceHolder(PlaceHolder, tb_TextField, isPassword);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Entering the box hands the hint and password flag to the shared helper to clear it.
        /// Leave below hands them over again to restore it, so both handlers must use the same
        /// stored PlaceHolder.
        /// </summary>
        private void tb_TextField_Enter(object sender, EventArgs e)
        {
            try
            {
                RandomClasses.Constants.ClearPlaceHolder(PlaceHolder, tb_TextField, isPassword);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        private void tb_TextField_Leave(object sender, EventArgs e)
        {
            try
            {
                RandomClasses.Constants.SetPlaceHolder(PlaceHolder, tb_TextField, isPassword);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Wired to panel_Main's Click, so a click on the padding or the icon area moves focus into
        /// the text box.
        /// </summary>
        private void panel_Username_Click(object sender, EventArgs e)
        {
            try
            {
                tb_TextField.Focus();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel_User_Border = new Panel();
            this.panel_Main = new Panel();
            this.tb_TextField = new TextBox();
            this.lbl_Img = new Label();
            this.panel_User_Border.SuspendLayout();
            this.panel_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_User_Border
            // 
            this.panel_User_Border.BackColor = Color.Gainsboro;
            this.panel_User_Border.Controls.Add(this.panel_Main);
            this.panel_User_Border.Cursor = Cursors.IBeam;
            this.panel_User_Border.Location = new Point(0, 0);
            this.panel_User_Border.Name = "panel_User_Border";
            this.panel_User_Border.Padding = new Padding(1);
            this.panel_User_Border.Size = new Size(250, 32);
            this.panel_User_Border.TabIndex = 144;
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = Color.White;
            this.panel_Main.Controls.Add(this.lbl_Img);
            this.panel_Main.Controls.Add(this.tb_TextField);
            this.panel_Main.Cursor = Cursors.IBeam;
            this.panel_Main.Dock = DockStyle.Fill;
            this.panel_Main.Location = new Point(1, 1);
            this.panel_Main.Margin = new Padding(0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new Size(248, 30);
            this.panel_Main.TabIndex = 0;
            this.panel_Main.Click += new EventHandler(this.panel_Username_Click);
            // 
            // tb_TextField
            // 
            this.tb_TextField.BorderStyle = BorderStyle.None;
            this.tb_TextField.Font = new Font("Open Sans", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tb_TextField.ForeColor = Color.FromArgb(94, 94, 94);
            this.tb_TextField.Location = new Point(36, 7);
            this.tb_TextField.Margin = new Padding(6, 5, 6, 5);
            this.tb_TextField.Name = "tb_TextField";
            this.tb_TextField.Size = new Size(203, 17);
            this.tb_TextField.TabIndex = 0;
            this.tb_TextField.Enter += new EventHandler(this.tb_TextField_Enter);
            this.tb_TextField.Leave += new EventHandler(this.tb_TextField_Leave);
            // 
            // lbl_Img
            // 
            this.lbl_Img.BackColor = Color.Transparent;
            this.lbl_Img.Image = Properties.Resources.UName_Enabled;
            this.lbl_Img.Location = new Point(5, 3);
            this.lbl_Img.Name = "lbl_Img";
            this.lbl_Img.Size = new Size(25, 25);
            this.lbl_Img.TabIndex = 145;
            // 
            // UControl_TextBoxLogin
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel_User_Border);
            this.Font = new Font("Open Sans", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "UControl_TextBoxLogin";
            this.Size = new Size(250, 32);
            this.panel_User_Border.ResumeLayout(false);
            this.panel_Main.ResumeLayout(false);
            this.panel_Main.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Composes two UControl_TextBoxLogin fields, an error label, a spinner picture and a login
    /// button panel whose Tag records whether a login is already in progress.
    /// </summary>
    public class UControl_LoginMain : UserControl
    {
        /// <summary>
        /// Delegate types used only to marshal SetControlsForLogin and Show_lblError back onto the
        /// UI thread through Invoke.
        /// </summary>
        delegate void DSetControlsForLogin(bool IsP);
        delegate void DShow_lblError(bool _IsShow, string _Txt);

        private IContainer components;
        private Label lbl_Splash;
        private Label lbl_Info;
        private UControl_TextBoxLogin uControl_TB_Username;
        private UControl_TextBoxLogin uControl_TB_Password;
        private Panel panel_Login;
        private PictureBox pictureBox1;
        private Label lbl_Login;
        private Label lbl_Login_Img;
        private Label lbl_Error;

        public UControl_LoginMain()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Fills both boxes from the saved settings and sets their hints. Set_TB_Password also
        /// switches the second box into password mode.
        /// </summary>
        public void Load_Fields()
        {
            try
            {
                Set_TB_Usename(FormMain.controller.mainSettings.Username_Main);
                Set_TB_Password(FormMain.controller.mainSettings.Password_Main);
                lbl_Login.Focus();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Checks the saved settings, not the text boxes. Example: name "amy" with a
        /// whitespace-only password returns false, and the else-if stops at the first blank value.
        /// </summary>
        public bool isValidCredentials()
        {
            bool isValid = true;

            try
            {
                if (string.IsNullOrWhiteSpace(FormMain.controller.mainSettings.Username_Main))
                {
                    isValid = false;
                }
                else if (string.IsNullOrWhiteSpace(FormMain.controller.mainSettings.Password_Main))
                {
                    isValid = false;
                }
                LogApp.Log4Net.WriteLog("Auto Login [ " + isValid.ToString() + " ] isValidCredentials [ " + isValid.ToString() + " ]", LogApp.LogType.DEBG);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }

            return isValid;
        }

        /// <summary>
        /// Runs from the login label's click or directly with a null sender. Only the logged
        /// wording differs between the two.
        /// </summary>
        public void lbl_Login_Click(object sender, EventArgs e)
        {
            try
            {
                // Tag is null before EnableControls has ever run, and false while a login is in
                // progress. Clicks made during that time are ignored.
                if (panel_Login.Tag == null || (bool)panel_Login.Tag)
                {
                    if (CheckforNecessaryFields())
                    {
                        // The busy state is set before the licence handler starts, so the inputs
                        // are locked. Only a later SetControlsForLogin(false) or
                        // EnableControls(true) unlocks them.
                        SetControlsForLogin(true);

                        // Trimmed values are what the licence handler receives. Spaces typed
                        // around the name are never sent.
                        var Username = uControl_TB_Username.tb_TextField.Text.Trim();
                        var Password = uControl_TB_Password.tb_TextField.Text.Trim();

                        if (sender == null)
                            LogApp.Log4Net.WriteLog("Login Auto : Login Credentials [" + Username + "]", LogApp.LogType.DEBG);
                        else
                            LogApp.Log4Net.WriteLog("Login Click : Login Credentials [" + Username + "]", LogApp.LogType.DEBG);

                        FormMain.controller.Start_LicenseHandler(Username, Password);
                    }
                    else
                    {
                        // Error text comes from the multilingual resources and may be empty if the
                        // lookup throws.
                        var ErrMsgStr = GetStr_UControl_LoginMain_Resource("MsgStr013");
                        Show_lblError(true, ErrMsgStr);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Creates a new helper for each lookup and returns an empty string on any exception, so
        /// callers never get null from here.
        /// </summary>
        private string GetStr_UControl_LoginMain_Resource(string StringName)
        {
            string Str = string.Empty;
            try
            {
                Lang_Files.ResourceFilesHelper reHelper = new Lang_Files.ResourceFilesHelper();
                Str = reHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
            return Str;
        }

        /// <summary>
        /// Sets both visibility and text together. Calling it with false and an empty string, as
        /// SetControlsForLogin does, hides the label and clears its text.
        /// </summary>
        public void Show_lblError(bool IsShow, string Txt)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new DShow_lblError(Show_lblError), new object[] { IsShow, Txt });
                else
                {
                    lbl_Error.Visible = IsShow;
                    lbl_Error.Text = Txt;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// true clears any old error, shows the spinner and locks the inputs. false only hides the
        /// spinner and unlocks, so an error shown after a failed login stays visible.
        /// </summary>
        public void SetControlsForLogin(bool isProcessing)
        {
            try
            {
                if (this.InvokeRequired)
                    this.Invoke(new DSetControlsForLogin(SetControlsForLogin), new object[] { isProcessing });
                else
                {
                    if (isProcessing)
                    {
                        Show_lblError(false, "");
                        ShowGif(true);
                        EnableControls(false);
                    }
                    else
                    {
                        ShowGif(false);
                        EnableControls(true);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        private void ShowGif(bool IsShow)
        {
            try
            {
                pictureBox1.Visible = IsShow;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Writes the gate flag into panel_Login.Tag first, then greys or whitens both box
        /// backgrounds and enables or disables the boxes and button labels.
        /// </summary>
        public void EnableControls(bool isEnable)
        {
            try
            {
                panel_Login.Tag = isEnable;

                if (isEnable)
                {
                    uControl_TB_Username.panel_Main.BackColor = Color.White;
                    uControl_TB_Password.panel_Main.BackColor = Color.White;
                }
                else
                {
                    uControl_TB_Username.panel_Main.BackColor = Color.FromArgb(240, 240, 240);
                    uControl_TB_Password.panel_Main.BackColor = Color.FromArgb(240, 240, 240);
                }

                uControl_TB_Username.panel_Main.Enabled = isEnable;
                uControl_TB_Password.panel_Main.Enabled = isEnable;

                uControl_TB_Username.tb_TextField.Enabled = isEnable;
                uControl_TB_Password.tb_TextField.Enabled = isEnable;

                lbl_Login.Enabled = isEnable;
                lbl_Login_Img.Enabled = isEnable;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        public void Set_TB_Usename(string Username)
        {
            try
            {
                uControl_TB_Username.tb_TextField.Text = Username;
                uControl_TB_Username.lbl_Img.Image = Properties.Resources.UName_Enabled;

                string str = GetStr_UControl_LoginMain_Resource("UControl_LoginMain_PH_Username");
                uControl_TB_Username.SetPlaceHolder(str);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// The password flags are set before the text and hint. That way SetPlaceHolder sees
        /// isPassword as true when it applies the hint to the masked box.
        /// </summary>
        public void Set_TB_Password(string Password)
        {
            try
            {
                uControl_TB_Password.isPassword = true;
                uControl_TB_Password.tb_TextField.UseSystemPasswordChar = true;
                uControl_TB_Password.tb_TextField.Text = Password;
                uControl_TB_Password.lbl_Img.Image = Properties.Resources.Pwd_Enabled;

                string str = GetStr_UControl_LoginMain_Resource("UControl_LoginMain_PH_Password");
                uControl_TB_Password.SetPlaceHolder(str);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
            }
        }

        /// <summary>
        /// Both boxes are always checked, and either failing makes the result false. Example: a
        /// name box still showing its hint "Username" fails even if it looks filled.
        /// </summary>
        public bool CheckforNecessaryFields()
        {
            bool isSuccess = true;

            try
            {
                var Username = uControl_TB_Username.tb_TextField.Text;
                // Comparing against the trimmed hint makes leftover hint text count as empty. A
                // real name equal to the hint text would be rejected too.
                if (Username.Trim() == "" || Username.Trim() == string.Empty || Username.Trim() == uControl_TB_Username.PlaceHolder.Trim())
                {
                    isSuccess = false;
                }

                var Password = uControl_TB_Password.tb_TextField.Text;
                if (Password.Trim() == "" || Password.Trim() == string.Empty || Password.Trim() == uControl_TB_Password.PlaceHolder.Trim())
                {
                    isSuccess = false;
                }

                return isSuccess;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.EXCP);
                return isSuccess;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most layout and text come from the resources via ApplyResources. Only the login label
        /// gets a Click handler, so clicking the icon or the spinner on the button panel does
        /// nothing.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UControl_LoginMain));
            this.lbl_Info = new Label();
            this.panel_Login = new Panel();
            this.pictureBox1 = new PictureBox();
            this.lbl_Login_Img = new Label();
            this.lbl_Login = new Label();
            this.lbl_Error = new Label();
            this.lbl_Splash = new Label();
            this.uControl_TB_Password = new UControl_TextBoxLogin();
            this.uControl_TB_Username = new UControl_TextBoxLogin();
            this.panel_Login.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Info
            // 
            resources.ApplyResources(this.lbl_Info, "lbl_Info");
            this.lbl_Info.ForeColor = Color.FromArgb(94, 94, 94);
            this.lbl_Info.Name = "lbl_Info";
            // 
            // panel_Login
            // 
            resources.ApplyResources(this.panel_Login, "panel_Login");
            this.panel_Login.BackgroundImage = Properties.Resources.Btn_Back_251_40_Blue;
            this.panel_Login.Controls.Add(this.pictureBox1);
            this.panel_Login.Controls.Add(this.lbl_Login_Img);
            this.panel_Login.Controls.Add(this.lbl_Login);
            this.panel_Login.Cursor = Cursors.Hand;
            this.panel_Login.Name = "panel_Login";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = Properties.Resources.LoadingGif_Blue;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbl_Login_Img
            // 
            resources.ApplyResources(this.lbl_Login_Img, "lbl_Login_Img");
            this.lbl_Login_Img.BackColor = Color.Transparent;
            this.lbl_Login_Img.Cursor = Cursors.Hand;
            this.lbl_Login_Img.Image = Properties.Resources.Logout_Enabled;
            this.lbl_Login_Img.Name = "lbl_Login_Img";
            // 
            // lbl_Login
            // 
            resources.ApplyResources(this.lbl_Login, "lbl_Login");
            this.lbl_Login.BackColor = Color.Transparent;
            this.lbl_Login.Cursor = Cursors.Hand;
            this.lbl_Login.ForeColor = Color.White;
            this.lbl_Login.Name = "lbl_Login";
            this.lbl_Login.Click += new EventHandler(this.lbl_Login_Click);
            // 
            // lbl_Error
            // 
            resources.ApplyResources(this.lbl_Error, "lbl_Error");
            this.lbl_Error.ForeColor = Color.FromArgb(187, 22, 22);
            this.lbl_Error.Name = "lbl_Error";
            // 
            // lbl_Splash
            // 
            resources.ApplyResources(this.lbl_Splash, "lbl_Splash");
            this.lbl_Splash.Image = Properties.Resources.SplashSectionLog;
            this.lbl_Splash.Name = "lbl_Splash";
            // 
            // uControl_TB_Password
            // 
            resources.ApplyResources(this.uControl_TB_Password, "uControl_TB_Password");
            this.uControl_TB_Password.Name = "uControl_TB_Password";
            // 
            // uControl_TB_Username
            // 
            resources.ApplyResources(this.uControl_TB_Username, "uControl_TB_Username");
            this.uControl_TB_Username.Name = "uControl_TB_Username";
            // 
            // UControl_LoginMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(250, 250, 250);
            this.Controls.Add(this.lbl_Error);
            this.Controls.Add(this.panel_Login);
            this.Controls.Add(this.uControl_TB_Password);
            this.Controls.Add(this.uControl_TB_Username);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.lbl_Splash);
            this.Name = "UControl_LoginMain";
            this.panel_Login.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
