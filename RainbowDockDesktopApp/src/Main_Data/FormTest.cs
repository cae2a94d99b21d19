/*
 * Builds a Windows Forms window with a bordered drop-down of three fixed items and two buttons,
 * and on load turns an embedded JSON array into a list of BLFGroupEntity objects using
 * Newtonsoft.Json. The constructor lays out the controls first. It then creates a
 * ContextMenuCustom_Main_Menu_UC and wraps it in a PoperContainer, so that popup pair exists
 * before the Load event fires. Load calls Test004. The second button shows a tooltip under itself
 * for one second. Exceptions in the test methods and the tooltip handlers are caught with no
 * further action, so the form stays open and shows no message.
 */
using RainbowDockDesktopApp.Custom_ComboBox;
using RainbowDockDesktopApp.Lang_Files;
using SuperContextMenu;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Main_Data
{
    /// <summary>
    /// Its controls are created in InitializeComponent, and its only load-time work is Test004; the
    /// popup pair in the fields below is built once per instance by the constructor.
    /// </summary>
    public class FormTest : Form
    {
        #region Variables 

        /// <summary>
        /// Content control for the popup, created once in BLFTOOL_initialized and kept for the
        /// form's lifetime.
        /// </summary>
        private ContextMenuCustom_Main_Menu_UC m_popedContainerForBLF = null;
        /// <summary>
        /// Wraps m_popedContainerForBLF, which it takes as its constructor argument, so it must be
        /// built after that field is set.
        /// </summary>
        private PoperContainer m_poperContainerForBLF = null;
        private bool isShown = false;

        /// <summary>
        /// Owns components that are not controls, such as toolTip1, which is created with this
        /// container; Dispose(bool) releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel_AgentDevice_Border;
        private Panel panel_AgentDevice;
        /// <summary>
        /// Public, so code outside the form can read or change the drop-down directly; the designer
        /// fills it with the items A, X and C.
        /// </summary>
        public FlatCombo comboBox_AgentDevice;
        private Button btn_Apply;
        private Button button1;
        private ToolTip toolTip1;

        #endregion

        #region Form Load Event
        /// <summary>
        /// InitializeComponent runs first so every control field is set before any later code
        /// touches them; BLFTOOL_initialized then builds the popup pair.
        /// </summary>
        public FormTest()
        {
            InitializeComponent();
            BLFTOOL_initialized();
        }
        /// <summary>
        /// Hooked to Load in InitializeComponent, so it runs once, after construction and before
        /// the window is first shown.
        /// </summary>
        private void FormTest_Load(object sender, EventArgs e)
        {
            Test004(); 
        }
        #endregion
         
        #region Test

        /// <summary>
        /// Looks up a heading string and a message string by resource key through ResourceStrings;
        /// any exception from either lookup is caught here and goes no further.
        /// </summary>
        void Test001()
        {
            try
            {
                string messageStr = string.Empty;
                string title = string.Empty;

                title = ResourceStrings.GetStr_FromResources("LicenseError001Heading");
                messageStr = ResourceStrings.GetStr_FromResources("LicenseError001");
            }
            catch (Exception e)
            {

            }
        }

        void Test002()
        {
        }

        void Test003()
        { 
        }
        void Test004()
        {
            try
            {
                // A JSON array of three group objects, each with blfGroupId, accountId,
                // blfGroupName, userCount and a blfGroupUsers array. Group 20 and group 21 hold
                // six users each, while group 0 has an empty list. Every userCount is 0 even where
                // users are present. The same userId, such as 221 or 229, appears in both groups
                // 20 and 21, and each user's own blfGroupUsers is null.
                string s1 = "[{\"blfGroupId\":20,\"accountId\":23,\"blfGroupName\":\"Sales\",\"userCount\":0,\"userIds\":null,\"blfGroupUsers\":[{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":225,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Alex Carter\",\"username\":\"alex.carter @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":221,\"type\":\"ClientAdmin\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Sam Wilson\",\"username\":\"sam.wilson @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":228,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Jordan Lee\",\"username\":\"jordan.lee @partner.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":223,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Chris Morgan\",\"username\":\"chris.morgan @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":227,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Jordan Lee\",\"username\":\"jordan.lee @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":229,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Rainbow Test User\",\"username\":\"rainbowuser @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null}]},{\"blfGroupId\":21,\"accountId\":23,\"blfGroupName\":\"Accounts\",\"userCount\":0,\"userIds\":null,\"blfGroupUsers\":[{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":222,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Taylor Reed\",\"username\":\"taylor.reed @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":224,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Casey Brooks\",\"username\":\"casey.brooks @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":226,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Drew Parker\",\"username\":\"drew.parker @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":230,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Morgan Hayes\",\"username\":\"morgan.hayes @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":221,\"type\":\"ClientAdmin\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Sam Wilson\",\"username\":\"sam.wilson @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null},{\"phonePbx\":null,\"_displayName\":null,\"id\":null,\"contactNumber\":null,\"status\":null,\"message\":null,\"userId\":229,\"type\":\"ClientUser\",\"firstName\":null,\"lastName\":null,\"displayName\":\"Rainbow Test User\",\"username\":\"rainbowuser @company.example\",\"password\":null,\"accountId\":0,\"rainbowId\":null,\"firstLogin\":\"0001 - 01 - 01T00: 00:00\",\"lastLogin\":\"0001 - 01 - 01T00: 00:00\",\"blfActivated\":false,\"broadcastActivated\":false,\"isActive\":false,\"isDeleted\":false,\"hasImage\":false,\"userImage\":null,\"accountName\":null,\"notifierActivated\":false,\"crmActivated\":false,\"isAdmin\":false,\"ext\":null,\"blfGroupsIdsForDockClient\":null,\"groupIds\":null,\"blfGroupUsers\":null}]},{\"blfGroupId\":0,\"accountId\":0,\"blfGroupName\":\"Unassigned\",\"userCount\":0,\"userIds\":null,\"blfGroupUsers\":[]}]";
                // Newtonsoft maps each JSON property to a BLFGroupEntity member by name, matching
                // case-insensitively by default, and by default skips properties with no matching
                // member. Malformed JSON throws, and the catch below absorbs it. For this input
                // the result is a list of three entities, with groups 20, 21 and 0 in that order.
                System.Collections.Generic.List<JsonMessagesRainbow.BLFGroupEntity> blfGroups = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<JsonMessagesRainbow.BLFGroupEntity>>(s1);
            }
            catch (Exception)
            {
            }
        }
        
        private void toolStripTextBox1_Click(object sender, EventArgs e)
        {
             
        }

        private void toolStripComboBox1_Click(object sender, EventArgs e)
        {
             
        }
        /// <summary>
        /// Called only from the constructor, so each form instance gets exactly one content control
        /// and one container. The container receives the control it wraps.
        /// </summary>
        private void BLFTOOL_initialized()
        {
            m_popedContainerForBLF = new ContextMenuCustom_Main_Menu_UC();
            m_poperContainerForBLF = new PoperContainer(m_popedContainerForBLF);
        }

        private void label6_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {

            }
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Show(text, window, x, y, duration) positions the tip relative to button1's top-left
        /// corner. With x = 0 and y = button1.Height, which is 46, it appears at (0, 46), just
        /// under the button's bottom edge. It is hidden automatically after 1000 ms.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        { 
            try
            {
                toolTip1.Show("display", button1, 0, button1.Height, 1000); 
            }
            catch (Exception)
            { 
            }
        }
        private void toolTip1_Close()
        {
            try
            {
                // The calling thread pauses for 1000 ms before Hide removes the tip that was shown
                // for button1; any exception is caught below.
                System.Threading.Thread.Sleep(1000); 
                toolTip1.Hide(button1);
            }
            catch (Exception)
            { 
            }
        }
        #endregion

        #region Designer

        /// <summary>
        /// Releases the components container, and with it toolTip1, only when disposing is true,
        /// meaning it was called through Dispose() rather than the finalizer. The base call then
        /// disposes the child controls and the window handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end, so the
        /// layout pass runs once. The drop-down fills panel_AgentDevice, which in turn fills
        /// panel_AgentDevice_Border. That outer panel has 1 px of padding and a gray background,
        /// which leaves a 1 px frame around the drop-down. For example, 250x29 minus 1 px on each
        /// side gives the 248x27 inner panel. AutoScaleMode.None keeps every size in fixed pixels
        /// alongside the 12 px font. Both buttons are 75x46 and sit at y = 238.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_AgentDevice_Border = new System.Windows.Forms.Panel();
            this.panel_AgentDevice = new System.Windows.Forms.Panel();
            this.comboBox_AgentDevice = new RainbowDockDesktopApp.Custom_ComboBox.FlatCombo();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel_AgentDevice_Border.SuspendLayout();
            this.panel_AgentDevice.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_AgentDevice_Border
            // 
            this.panel_AgentDevice_Border.BackColor = System.Drawing.Color.FromArgb(204, 204, 204);
            this.panel_AgentDevice_Border.Controls.Add(this.panel_AgentDevice);
            this.panel_AgentDevice_Border.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_AgentDevice_Border.Location = new System.Drawing.Point(1, 74);
            this.panel_AgentDevice_Border.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AgentDevice_Border.Name = "panel_AgentDevice_Border";
            this.panel_AgentDevice_Border.Padding = new System.Windows.Forms.Padding(1);
            this.panel_AgentDevice_Border.Size = new System.Drawing.Size(250, 29);
            this.panel_AgentDevice_Border.TabIndex = 148;
            // 
            // panel_AgentDevice
            // 
            this.panel_AgentDevice.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel_AgentDevice.Controls.Add(this.comboBox_AgentDevice);
            this.panel_AgentDevice.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.panel_AgentDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_AgentDevice.Location = new System.Drawing.Point(1, 1);
            this.panel_AgentDevice.Margin = new System.Windows.Forms.Padding(0);
            this.panel_AgentDevice.Name = "panel_AgentDevice";
            this.panel_AgentDevice.Size = new System.Drawing.Size(248, 27);
            this.panel_AgentDevice.TabIndex = 0;
            // 
            // comboBox_AgentDevice
            // 
            this.comboBox_AgentDevice.BorderColor = System.Drawing.SystemColors.ControlLight;
            this.comboBox_AgentDevice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.comboBox_AgentDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.comboBox_AgentDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AgentDevice.ForeColor = System.Drawing.Color.White;
            this.comboBox_AgentDevice.FormattingEnabled = true;
            this.comboBox_AgentDevice.Items.AddRange(new object[] {
            "A",
            "X",
            "C"});
            this.comboBox_AgentDevice.Location = new System.Drawing.Point(0, 0);
            this.comboBox_AgentDevice.Name = "comboBox_AgentDevice";
            this.comboBox_AgentDevice.Size = new System.Drawing.Size(248, 25);
            this.comboBox_AgentDevice.TabIndex = 0;
            // 
            // btn_Apply
            // 
            this.btn_Apply.Location = new System.Drawing.Point(73, 238);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(75, 46);
            this.btn_Apply.TabIndex = 149;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = true;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(222, 238);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 46);
            this.button1.TabIndex = 150;
            this.button1.Text = "Apply";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.ClientSize = new System.Drawing.Size(789, 593);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.panel_AgentDevice_Border);
            this.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Name = "FormTest";
            this.Text = "FormTest";
            this.Load += new System.EventHandler(this.FormTest_Load);
            this.panel_AgentDevice_Border.ResumeLayout(false);
            this.panel_AgentDevice.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
