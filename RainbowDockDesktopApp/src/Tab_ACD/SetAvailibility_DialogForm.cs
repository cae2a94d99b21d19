/*
 * Lets the agent pick an absence reason from a drop-down list and send it, while a label shows the
 * current date and time, refreshed every second. The constructor fills the list. Load starts a
 * Windows Forms timer whose Tick handler rewrites the label through Format. The set button
 * requires a real reason, sends an unavailable message through the main controller, and closes.
 * Set and cancel both close through Close_vACD_SetAvailability_Form, which stops and disposes the
 * timer first. ColoredCombo is a separate ComboBox subclass that paints its background with a
 * one-pixel blue border.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RainbowDockDesktopApp.Lang_Files;
using LogApp;
using JsonMessages;
using RainbowDockDesktopApp.Properties;

namespace RainbowDockDesktopApp.Tab_ACD
{

    public class SetAvailibility_DialogForm : Form
    {
        /// <summary>
        /// Set on entry to btn_Set_Click and cleared in its finally block, so a click that arrives
        /// while the handler is still running is ignored.
        /// </summary>
        private bool IsBtnProcessing;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, which is why tmr_Tick can
        /// write to the label directly.
        /// </summary>
        private Timer timer;
        private string PH_comboBox_Availability = " Select Reason ";
        
        /// <summary>
        /// Has the same signature as FillAbsenseReasons so that method can be marshalled through
        /// Control.Invoke.
        /// </summary>
        private delegate void DelegateFillAbsenseReasons(ArrayList _AbsenseReasons, bool _isAvailable, string _SelectedReason);


        public SetAvailibility_DialogForm(ArrayList AbsenseReasons, bool isAvailable, string SelectedReason)
        {
            try
            {
                InitializeComponent();
                // Runs after InitializeComponent and replaces the placeholder item the designer
                // added to the combo box.
                FillAbsenseReasons(AbsenseReasons, isAvailable, SelectedReason);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }

        private void SetAvailibility_DialogForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The timer starts at Load rather than in the constructor, so it only starts once
                // the form is actually being shown.
                StartTimer();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }

        #region - Set Size And Location -

        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                //https://stackoverflow.com/questions/20841871/how-do-i-center-one-form-within-another

                CenterToParent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion - Set Size And Location -

 

        #region Btn Ok -----------
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsBtnProcessing)
                return;
            try
            {
                if (!IsBtnProcessing)
                {
                    IsBtnProcessing = true;
                    // Index 0 always holds the placeholder, and -1 means nothing is selected, so
                    // only an index of 1 or more is a real reason.
                    if (comboBox_Availability.SelectedIndex > 0)
                    {
                        string selReason = comboBox_Availability.SelectedItem.ToString();
                        // The extensions come from the controller's current agent status, not from
                        // the constructor arguments. The false argument marks the agent as not
                        // available, with selReason as the cause.
                        FormMain.controller.ACDTab_Controller.SendvACD_Available_Msg(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension, false, selReason, FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.PhoneExtension);

                        Close_vACD_SetAvailability_Form(); // Dose not call clload
                    }
                    else
                    {
                        // The error text is looked up from resources under MsgStr011, so it
                        // follows the language the app loads.
                        string str_PH_comboBox_Availability = ResourceStrings.GetStr_FromResources("MsgStr011");
                        MessageBox.Show(this, str_PH_comboBox_Availability, "Rainbow Dock", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            finally
            {
                IsBtnProcessing = false;
            }
        }
        #endregion Btn Ok-----------

        #region Btn Cancel -----------
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close_vACD_SetAvailability_Form(); // Dose not call clload
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion Btn Cancel -----------

        #region Close vACD_SetAvailability_Form
        private void Close_vACD_SetAvailability_Form()
        {
            try
            {
                try
                {
                    if (timer != null)
                    {
                        timer.Stop();
                        // Stopping and disposing the timer before Close means no Tick can reach
                        // the label once the form starts closing.
                        timer.Dispose(); // ensures gc
                    }
                }
                catch (Exception) { }
                Close();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion Close vACD_SetAvailability_Form

        #region Availability Time
        #region Start/stop Timer


        private void StartTimer()
        {
            try
            {
                timer = new Timer();
                // The interval is in milliseconds, so the label refreshes about once per second.
                timer.Interval = 1000;
                timer.Tick += new EventHandler(tmr_Tick);
                timer.Enabled = true;
                // The label is filled at once, so it is not blank for the first second before the
                // first Tick.
                string datex = Format(System.DateTime.Now);
                lbl_AvailabilityTime.Text = datex;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }
        #endregion Start/stop Timer

        #region Tmr
        private void tmr_Tick(object sender, EventArgs e)
        {
            try
            {
                string datex = Format(System.DateTime.Now);
                lbl_AvailabilityTime.Text = datex;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }
        #endregion Tmr

        // Format date

        public string Format(DateTime dateTime)
        {
            // If formatting throws, the catch logs it and the method returns this empty string,
            // which blanks the label.
            string str = string.Empty;
            try
            {
                int[] teen = new int[] { 11, 12, 13 };
                string ordinalFormat = "th";


                // Days 11, 12 and 13 take "th" even though they end in 1, 2 and 3. This check must
                // come before the modulo tests: day 12 gives "th", day 22 gives 22 % 10 = 2 and so
                // "nd", and day 21 gives "st".
                if (teen.Contains(dateTime.Day) == true)
                {
                    ordinalFormat = "th";
                }
                else if (dateTime.Day % 10 == 1)
                {
                    ordinalFormat = "st";
                }
                else if (dateTime.Day % 10 == 2)
                {
                    ordinalFormat = "nd";
                }
                else if (dateTime.Day % 10 == 3)
                {
                    ordinalFormat = "rd";
                }
                else
                {
                    ordinalFormat = "th";
                }

                // The suffix is wrapped in single quotes, so the format treats it as literal text
                // and not as format letters. For day 22 the pattern is "dddd d'nd' MMMM ", where
                // the trailing space separates the date from the time.
                string ddd = "dddd d" + "'" + ordinalFormat + "'" + " MMMM ";
                str = String.Format("{0:" + ddd + "}", dateTime);
                // The 12-hour time is appended in lower case, so 14:05 adds "02:05 pm" after the
                // date. Day, month and AM/PM names follow the current culture.
                str = str + dateTime.ToString("hh:mm tt").ToLower();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return str;
        }
        #endregion Availability Time

        #region Fill Absense Reasons
        public void FillAbsenseReasons(ArrayList AbsenseReasons, bool isAvailable, string SelectedReason)
        {
            try
            {
                // When called from another thread, the method calls itself again on the UI thread
                // through Invoke and waits for it, so the combo box is only changed on its own
                // thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateFillAbsenseReasons(FillAbsenseReasons), new object[] { AbsenseReasons, isAvailable, SelectedReason });
                }
                else
                {
                    // When the agent is available, the placeholder is selected. When not, the
                    // current reason is preselected if it appears in the list.
                    if (isAvailable)
                    {
                        comboBox_Availability.Items.Clear();
                        // Placeholder text comes from the multilingual resources with a leading
                        // space. If that lookup fails, the entry is a single space, and it still
                        // sits at index 0.
                        string str_PH_comboBox_Availability = " " + GetStr_SetAvailibility_DialogForm_Resource("SetAvailibility_DialogForm_PH_comboBox_Availability");
                        comboBox_Availability.Items.Add(str_PH_comboBox_Availability);

                        // Each element is cast to string, so a non-string element throws; the
                        // catch then logs it and leaves the list only partly filled. Duplicates
                        // are skipped: the reasons Lunch, Break, Lunch give the items placeholder,
                        // Lunch, Break.
                        foreach (string rstring in AbsenseReasons)
                        {
                            if (!comboBox_Availability.Items.Contains(rstring))
                            {
                                comboBox_Availability.Items.Add(rstring);
                            }
                        }
                        comboBox_Availability.SelectedIndex = 0;
                    }
                    else
                    {
                        comboBox_Availability.Items.Clear();
                        string str_PH_comboBox_Availability = " " + GetStr_SetAvailibility_DialogForm_Resource("SetAvailibility_DialogForm_PH_comboBox_Availability");
                        comboBox_Availability.Items.Add(str_PH_comboBox_Availability);

                        foreach (string rstring in AbsenseReasons)
                        {
                            if (!comboBox_Availability.Items.Contains(rstring))
                            {
                                comboBox_Availability.Items.Add(rstring);
                            }
                        }
                        // Contains compares by value, so SelectedReason must match a list entry
                        // exactly. Otherwise, and also when it is null, the placeholder is
                        // selected.
                        if (comboBox_Availability.Items.Contains(SelectedReason))
                        {
                            comboBox_Availability.SelectedItem = SelectedReason;
                        }
                        else
                        {
                            comboBox_Availability.SelectedIndex = 0;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion Fill Absence Reasons

        private string GetStr_SetAvailibility_DialogForm_Resource(string StringName)
        {
            string value = string.Empty;
            try
            {
                // A new helper is created for every lookup. Any exception is logged, and an empty
                // string is returned.
                ResourceFilesHelper rh = new ResourceFilesHelper();
                value = rh.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && timer != null)
            {
                timer.Stop();
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// DropDownList style lets the agent choose only from the list, never type a reason. Load
        /// is wired to the handler that starts the timer.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SetAvailibility_DialogForm));
            this.panel_Line01 = new Panel();
            this.lbl_AVAILABILITY = new Label();
            this.comboBox_Availability = new ComboBox();
            this.btn_Set = new Button();
            this.lbl_AvailabilityTime = new Label();
            this.btn_Cancel = new Button();
            this.Test01 = new Label();
            this.lbl_Availability_Img = new Label();
            this.SuspendLayout();
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = Color.FromArgb(215, 214, 214);
            this.panel_Line01.Name = "panel_Line01";
            // 
            // lbl_AVAILABILITY
            // 
            this.lbl_AVAILABILITY.BackColor = Color.White;
            resources.ApplyResources(this.lbl_AVAILABILITY, "lbl_AVAILABILITY");
            this.lbl_AVAILABILITY.ForeColor = Color.FromArgb(27, 133, 224);
            this.lbl_AVAILABILITY.Name = "lbl_AVAILABILITY";
            // 
            // comboBox_Availability
            // 
            this.comboBox_Availability.Cursor = Cursors.Hand;
            this.comboBox_Availability.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Availability, "comboBox_Availability");
            this.comboBox_Availability.ForeColor = Color.FromArgb(94, 94, 94);
            this.comboBox_Availability.FormattingEnabled = true;
            this.comboBox_Availability.Items.AddRange(new object[] {
            resources.GetString("comboBox_Availability.Items")});
            this.comboBox_Availability.Name = "comboBox_Availability";
            // 
            // btn_Set
            // 
            resources.ApplyResources(this.btn_Set, "btn_Set");
            this.btn_Set.BackgroundImage = Resources.Btn_Back_120_40_Blue;
            this.btn_Set.Cursor = Cursors.Hand;
            this.btn_Set.FlatAppearance.BorderSize = 0;
            this.btn_Set.ForeColor = Color.White;
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.UseVisualStyleBackColor = false;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // lbl_AvailabilityTime
            // 
            this.lbl_AvailabilityTime.BackColor = Color.White;
            resources.ApplyResources(this.lbl_AvailabilityTime, "lbl_AvailabilityTime");
            this.lbl_AvailabilityTime.ForeColor = Color.FromArgb(94, 94, 94);
            this.lbl_AvailabilityTime.Name = "lbl_AvailabilityTime";
            // 
            // btn_Cancel
            // 
            resources.ApplyResources(this.btn_Cancel, "btn_Cancel");
            this.btn_Cancel.BackgroundImage = Resources.Btn_Back_120_40_Blue;
            this.btn_Cancel.Cursor = Cursors.Hand;
            this.btn_Cancel.FlatAppearance.BorderSize = 0;
            this.btn_Cancel.ForeColor = Color.White;
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = false;
            this.btn_Cancel.Click += new EventHandler(this.btn_Cancel_Click);
            // 
            // Test01
            // 
            resources.ApplyResources(this.Test01, "Test01");
            this.Test01.Name = "Test01";
            // 
            // lbl_Availability_Img
            // 
            this.lbl_Availability_Img.BackColor = Color.White;
            this.lbl_Availability_Img.Cursor = Cursors.Hand;
            this.lbl_Availability_Img.Image = Resources.Availability_Blue;
            resources.ApplyResources(this.lbl_Availability_Img, "lbl_Availability_Img");
            this.lbl_Availability_Img.Name = "lbl_Availability_Img";
            // 
            // SetAvailibility_DialogForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Test01);
            this.Controls.Add(this.comboBox_Availability);
            this.Controls.Add(this.btn_Set);
            this.Controls.Add(this.lbl_AvailabilityTime);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.lbl_AVAILABILITY);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.lbl_Availability_Img);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SetAvailibility_DialogForm";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.SetAvailibility_DialogForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// components is never assigned in this class, so Dispose only reaches base.Dispose.
        /// </summary>
        private IContainer components;
        private Label lbl_Availability_Img;
        private Panel panel_Line01;
        public Label lbl_AVAILABILITY;
        public ComboBox comboBox_Availability;
        private Button btn_Set;
        private Label lbl_AvailabilityTime;
        private Button btn_Cancel;
        private Label Test01;
    }

    /// <summary>
    /// A ComboBox that fills its client area with BackColor and draws a one-pixel blue border
    /// around it.
    /// </summary>
    public class ColoredCombo : ComboBox
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                // DrawRectangle covers width + 1 by height + 1 pixels, so subtracting 1 keeps the
                // right and bottom edges inside the client area. A 120 by 24 client gives a border
                // from (0,0) to (119,23).
                e.Graphics.DrawRectangle(Pens.Blue, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
            }
        }
    }
}
