namespace RainbowDockDesktopApp.Tab_CRM
{
    partial class UControl_CRM
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.btn_Configure = new System.Windows.Forms.Button();
            this.panel_CRM = new System.Windows.Forms.Panel();
            this.lbl_CRM_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_CRM_Text = new System.Windows.Forms.Label();
            this.lbl_DisplayOptions = new System.Windows.Forms.Label();
            this.cb_PopOutboundCalls = new System.Windows.Forms.Label();
            this.lbl_PopOutboundCalls = new System.Windows.Forms.Label();
            this.cb_PopInboundCalls = new System.Windows.Forms.Label();
            this.lbl_PopInboundCalls = new System.Windows.Forms.Label();
            this.cb_DisplayForm = new System.Windows.Forms.Label();
            this.lbl_DisplayForm = new System.Windows.Forms.Label();
            this.cb_DisplayMiniTaskWindow = new System.Windows.Forms.Label();
            this.lbl_DisplayMiniTaskWindow = new System.Windows.Forms.Label();
            this.lbl_DisplayMethods = new System.Windows.Forms.Label();
            this.panel_DisplayMiniTaskStatus = new System.Windows.Forms.Panel();
            this.lbl_DMTW_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayMiniTaskStatus = new System.Windows.Forms.Label();
            this.panel_DisplayForm_Type = new System.Windows.Forms.Panel();
            this.lbl_DisplayForm_Type_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayForm_Type = new System.Windows.Forms.Label();
            this.panel_DisplayForm_Status = new System.Windows.Forms.Panel();
            this.lbl_DisplayForm_Status_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayForm_Status = new System.Windows.Forms.Label();
            this.panel_DisplayForm_Multi = new System.Windows.Forms.Panel();
            this.lbl_DisplayForm_Multi_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayForm_Multi = new System.Windows.Forms.Label();
            this.panel_DisplayOnHangup_Multi = new System.Windows.Forms.Panel();
            this.lbl_DisplayOnHangup_Multi_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayOnHangup_Multi = new System.Windows.Forms.Label();
            this.panel_DisplayOnHangup_Type = new System.Windows.Forms.Panel();
            this.lbl_DisplayOnHangup_Type_SelectArrow = new System.Windows.Forms.Label();
            this.lbl_DisplayOnHangup_Type = new System.Windows.Forms.Label();
            this.cb_DisplayOnHangup = new System.Windows.Forms.Label();
            this.lbl_DisplayOnHangup = new System.Windows.Forms.Label();
            this.btn_LookupMasks = new System.Windows.Forms.Button();
            this.btn_Apply = new System.Windows.Forms.Button();
            this.panel_CRM.SuspendLayout();
            this.panel_DisplayMiniTaskStatus.SuspendLayout();
            this.panel_DisplayForm_Type.SuspendLayout();
            this.panel_DisplayForm_Status.SuspendLayout();
            this.panel_DisplayForm_Multi.SuspendLayout();
            this.panel_DisplayOnHangup_Multi.SuspendLayout();
            this.panel_DisplayOnHangup_Type.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Line01
            // 
            this.panel_Line01.AutoScroll = true;
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.panel_Line01.Location = new System.Drawing.Point(-1, 55);
            this.panel_Line01.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Line01.Name = "panel_Line01";
            this.panel_Line01.Size = new System.Drawing.Size(282, 8);
            this.panel_Line01.TabIndex = 150;
            // 
            // btn_Configure
            // 
            this.btn_Configure.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_90_36_Blue;
            this.btn_Configure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_Configure.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Configure.FlatAppearance.BorderSize = 0;
            this.btn_Configure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Configure.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_Configure.ForeColor = System.Drawing.Color.White;
            this.btn_Configure.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Configure.Location = new System.Drawing.Point(180, 9);
            this.btn_Configure.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Configure.Name = "btn_Configure";
            this.btn_Configure.Size = new System.Drawing.Size(90, 36);
            this.btn_Configure.TabIndex = 149;
            this.btn_Configure.Text = "Configure";
            this.btn_Configure.UseVisualStyleBackColor = false;
            this.btn_Configure.Click += new System.EventHandler(this.btn_Configure_Click);
            // 
            // panel_CRM
            // 
            this.panel_CRM.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_160_34;
            this.panel_CRM.Controls.Add(this.lbl_CRM_SelectArrow);
            this.panel_CRM.Controls.Add(this.lbl_CRM_Text);
            this.panel_CRM.Location = new System.Drawing.Point(10, 10);
            this.panel_CRM.Name = "panel_CRM";
            this.panel_CRM.Size = new System.Drawing.Size(160, 34);
            this.panel_CRM.TabIndex = 148;
            // 
            // lbl_CRM_SelectArrow
            // 
            this.lbl_CRM_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CRM_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_CRM_SelectArrow.Location = new System.Drawing.Point(146, 13);
            this.lbl_CRM_SelectArrow.Name = "lbl_CRM_SelectArrow";
            this.lbl_CRM_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_CRM_SelectArrow.TabIndex = 152;
            this.lbl_CRM_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_CRMList_MouseDown);
            // 
            // lbl_CRM_Text
            // 
            this.lbl_CRM_Text.AutoEllipsis = true;
            this.lbl_CRM_Text.Location = new System.Drawing.Point(4, 7);
            this.lbl_CRM_Text.Name = "lbl_CRM_Text";
            this.lbl_CRM_Text.Size = new System.Drawing.Size(138, 20);
            this.lbl_CRM_Text.TabIndex = 151;
            this.lbl_CRM_Text.Text = "Select CRM";
            // 
            // lbl_DisplayOptions
            // 
            this.lbl_DisplayOptions.AutoSize = true;
            this.lbl_DisplayOptions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_DisplayOptions.Location = new System.Drawing.Point(6, 73);
            this.lbl_DisplayOptions.Name = "lbl_DisplayOptions";
            this.lbl_DisplayOptions.Size = new System.Drawing.Size(115, 19);
            this.lbl_DisplayOptions.TabIndex = 151;
            this.lbl_DisplayOptions.Text = "Display Options";
            // 
            // cb_PopOutboundCalls
            // 
            this.cb_PopOutboundCalls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_PopOutboundCalls.Image = global::RainbowDockDesktopApp.Properties.Resources.Checkbox_Blue_Checked;
            this.cb_PopOutboundCalls.Location = new System.Drawing.Point(10, 102);
            this.cb_PopOutboundCalls.Margin = new System.Windows.Forms.Padding(0);
            this.cb_PopOutboundCalls.Name = "cb_PopOutboundCalls";
            this.cb_PopOutboundCalls.Size = new System.Drawing.Size(20, 20);
            this.cb_PopOutboundCalls.TabIndex = 153;
            this.cb_PopOutboundCalls.Click += new System.EventHandler(this.checkbox_LableImage_Click);
            // 
            // lbl_PopOutboundCalls
            // 
            this.lbl_PopOutboundCalls.AutoSize = true;
            this.lbl_PopOutboundCalls.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_PopOutboundCalls.Location = new System.Drawing.Point(34, 102);
            this.lbl_PopOutboundCalls.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_PopOutboundCalls.Name = "lbl_PopOutboundCalls";
            this.lbl_PopOutboundCalls.Size = new System.Drawing.Size(128, 18);
            this.lbl_PopOutboundCalls.TabIndex = 152;
            this.lbl_PopOutboundCalls.Text = "Pop Outbound Calls";
            // 
            // cb_PopInboundCalls
            // 
            this.cb_PopInboundCalls.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_PopInboundCalls.Image = global::RainbowDockDesktopApp.Properties.Resources.Checkbox_Blue_Checked;
            this.cb_PopInboundCalls.Location = new System.Drawing.Point(10, 132);
            this.cb_PopInboundCalls.Margin = new System.Windows.Forms.Padding(0);
            this.cb_PopInboundCalls.Name = "cb_PopInboundCalls";
            this.cb_PopInboundCalls.Size = new System.Drawing.Size(20, 20);
            this.cb_PopInboundCalls.TabIndex = 155;
            this.cb_PopInboundCalls.Click += new System.EventHandler(this.checkbox_LableImage_Click);
            // 
            // lbl_PopInboundCalls
            // 
            this.lbl_PopInboundCalls.AutoSize = true;
            this.lbl_PopInboundCalls.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_PopInboundCalls.Location = new System.Drawing.Point(34, 132);
            this.lbl_PopInboundCalls.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_PopInboundCalls.Name = "lbl_PopInboundCalls";
            this.lbl_PopInboundCalls.Size = new System.Drawing.Size(117, 18);
            this.lbl_PopInboundCalls.TabIndex = 154;
            this.lbl_PopInboundCalls.Text = "Pop Inbound Calls";
            // 
            // cb_DisplayForm
            // 
            this.cb_DisplayForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_DisplayForm.Image = global::RainbowDockDesktopApp.Properties.Resources.Checkbox_Blue_Checked;
            this.cb_DisplayForm.Location = new System.Drawing.Point(10, 273);
            this.cb_DisplayForm.Margin = new System.Windows.Forms.Padding(0);
            this.cb_DisplayForm.Name = "cb_DisplayForm";
            this.cb_DisplayForm.Size = new System.Drawing.Size(20, 20);
            this.cb_DisplayForm.TabIndex = 160;
            this.cb_DisplayForm.Click += new System.EventHandler(this.checkbox_LableImage_Click);
            // 
            // lbl_DisplayForm
            // 
            this.lbl_DisplayForm.AutoSize = true;
            this.lbl_DisplayForm.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayForm.Location = new System.Drawing.Point(34, 273);
            this.lbl_DisplayForm.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_DisplayForm.Name = "lbl_DisplayForm";
            this.lbl_DisplayForm.Size = new System.Drawing.Size(108, 18);
            this.lbl_DisplayForm.TabIndex = 159;
            this.lbl_DisplayForm.Text = "Display this form";
            // 
            // cb_DisplayMiniTaskWindow
            // 
            this.cb_DisplayMiniTaskWindow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_DisplayMiniTaskWindow.Image = global::RainbowDockDesktopApp.Properties.Resources.Checkbox_Blue_Checked;
            this.cb_DisplayMiniTaskWindow.Location = new System.Drawing.Point(10, 196);
            this.cb_DisplayMiniTaskWindow.Margin = new System.Windows.Forms.Padding(0);
            this.cb_DisplayMiniTaskWindow.Name = "cb_DisplayMiniTaskWindow";
            this.cb_DisplayMiniTaskWindow.Size = new System.Drawing.Size(20, 20);
            this.cb_DisplayMiniTaskWindow.TabIndex = 158;
            this.cb_DisplayMiniTaskWindow.Click += new System.EventHandler(this.checkbox_LableImage_Click);
            // 
            // lbl_DisplayMiniTaskWindow
            // 
            this.lbl_DisplayMiniTaskWindow.AutoSize = true;
            this.lbl_DisplayMiniTaskWindow.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayMiniTaskWindow.Location = new System.Drawing.Point(34, 196);
            this.lbl_DisplayMiniTaskWindow.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_DisplayMiniTaskWindow.Name = "lbl_DisplayMiniTaskWindow";
            this.lbl_DisplayMiniTaskWindow.Size = new System.Drawing.Size(172, 18);
            this.lbl_DisplayMiniTaskWindow.TabIndex = 157;
            this.lbl_DisplayMiniTaskWindow.Text = "Display in mini task window";
            // 
            // lbl_DisplayMethods
            // 
            this.lbl_DisplayMethods.AutoSize = true;
            this.lbl_DisplayMethods.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(133)))), ((int)(((byte)(224)))));
            this.lbl_DisplayMethods.Location = new System.Drawing.Point(6, 167);
            this.lbl_DisplayMethods.Name = "lbl_DisplayMethods";
            this.lbl_DisplayMethods.Size = new System.Drawing.Size(121, 19);
            this.lbl_DisplayMethods.TabIndex = 156;
            this.lbl_DisplayMethods.Text = "Display Methods";
            // 
            // panel_DisplayMiniTaskStatus
            // 
            this.panel_DisplayMiniTaskStatus.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayMiniTaskStatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayMiniTaskStatus.Controls.Add(this.lbl_DMTW_SelectArrow);
            this.panel_DisplayMiniTaskStatus.Controls.Add(this.lbl_DisplayMiniTaskStatus);
            this.panel_DisplayMiniTaskStatus.Location = new System.Drawing.Point(37, 224);
            this.panel_DisplayMiniTaskStatus.Name = "panel_DisplayMiniTaskStatus";
            this.panel_DisplayMiniTaskStatus.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayMiniTaskStatus.TabIndex = 161;
            // 
            // lbl_DMTW_SelectArrow
            // 
            this.lbl_DMTW_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DMTW_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DMTW_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DMTW_SelectArrow.Name = "lbl_DMTW_SelectArrow";
            this.lbl_DMTW_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DMTW_SelectArrow.TabIndex = 152;
            this.lbl_DMTW_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayMiniTaskStatus
            // 
            this.lbl_DisplayMiniTaskStatus.AutoEllipsis = true;
            this.lbl_DisplayMiniTaskStatus.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayMiniTaskStatus.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayMiniTaskStatus.Name = "lbl_DisplayMiniTaskStatus";
            this.lbl_DisplayMiniTaskStatus.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayMiniTaskStatus.TabIndex = 151;
            this.lbl_DisplayMiniTaskStatus.Text = "When connected";
            // 
            // panel_DisplayForm_Type
            // 
            this.panel_DisplayForm_Type.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayForm_Type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayForm_Type.Controls.Add(this.lbl_DisplayForm_Type_SelectArrow);
            this.panel_DisplayForm_Type.Controls.Add(this.lbl_DisplayForm_Type);
            this.panel_DisplayForm_Type.Location = new System.Drawing.Point(37, 301);
            this.panel_DisplayForm_Type.Name = "panel_DisplayForm_Type";
            this.panel_DisplayForm_Type.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayForm_Type.TabIndex = 162;
            // 
            // lbl_DisplayForm_Type_SelectArrow
            // 
            this.lbl_DisplayForm_Type_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DisplayForm_Type_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DisplayForm_Type_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DisplayForm_Type_SelectArrow.Name = "lbl_DisplayForm_Type_SelectArrow";
            this.lbl_DisplayForm_Type_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DisplayForm_Type_SelectArrow.TabIndex = 152;
            this.lbl_DisplayForm_Type_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayForm_Type
            // 
            this.lbl_DisplayForm_Type.AutoEllipsis = true;
            this.lbl_DisplayForm_Type.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayForm_Type.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayForm_Type.Name = "lbl_DisplayForm_Type";
            this.lbl_DisplayForm_Type.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayForm_Type.TabIndex = 151;
            this.lbl_DisplayForm_Type.Text = "Contact";
            // 
            // panel_DisplayForm_Status
            // 
            this.panel_DisplayForm_Status.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayForm_Status.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayForm_Status.Controls.Add(this.lbl_DisplayForm_Status_SelectArrow);
            this.panel_DisplayForm_Status.Controls.Add(this.lbl_DisplayForm_Status);
            this.panel_DisplayForm_Status.Location = new System.Drawing.Point(37, 341);
            this.panel_DisplayForm_Status.Name = "panel_DisplayForm_Status";
            this.panel_DisplayForm_Status.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayForm_Status.TabIndex = 163;
            // 
            // lbl_DisplayForm_Status_SelectArrow
            // 
            this.lbl_DisplayForm_Status_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DisplayForm_Status_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DisplayForm_Status_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DisplayForm_Status_SelectArrow.Name = "lbl_DisplayForm_Status_SelectArrow";
            this.lbl_DisplayForm_Status_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DisplayForm_Status_SelectArrow.TabIndex = 152;
            this.lbl_DisplayForm_Status_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayForm_Status
            // 
            this.lbl_DisplayForm_Status.AutoEllipsis = true;
            this.lbl_DisplayForm_Status.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayForm_Status.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayForm_Status.Name = "lbl_DisplayForm_Status";
            this.lbl_DisplayForm_Status.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayForm_Status.TabIndex = 151;
            this.lbl_DisplayForm_Status.Text = "When ringing";
            // 
            // panel_DisplayForm_Multi
            // 
            this.panel_DisplayForm_Multi.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayForm_Multi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayForm_Multi.Controls.Add(this.lbl_DisplayForm_Multi_SelectArrow);
            this.panel_DisplayForm_Multi.Controls.Add(this.lbl_DisplayForm_Multi);
            this.panel_DisplayForm_Multi.Location = new System.Drawing.Point(37, 381);
            this.panel_DisplayForm_Multi.Name = "panel_DisplayForm_Multi";
            this.panel_DisplayForm_Multi.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayForm_Multi.TabIndex = 164;
            // 
            // lbl_DisplayForm_Multi_SelectArrow
            // 
            this.lbl_DisplayForm_Multi_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DisplayForm_Multi_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DisplayForm_Multi_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DisplayForm_Multi_SelectArrow.Name = "lbl_DisplayForm_Multi_SelectArrow";
            this.lbl_DisplayForm_Multi_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DisplayForm_Multi_SelectArrow.TabIndex = 152;
            this.lbl_DisplayForm_Multi_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayForm_Multi
            // 
            this.lbl_DisplayForm_Multi.AutoEllipsis = true;
            this.lbl_DisplayForm_Multi.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayForm_Multi.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayForm_Multi.Name = "lbl_DisplayForm_Multi";
            this.lbl_DisplayForm_Multi.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayForm_Multi.TabIndex = 151;
            this.lbl_DisplayForm_Multi.Text = "In a new window each time";
            // 
            // panel_DisplayOnHangup_Multi
            // 
            this.panel_DisplayOnHangup_Multi.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayOnHangup_Multi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayOnHangup_Multi.Controls.Add(this.lbl_DisplayOnHangup_Multi_SelectArrow);
            this.panel_DisplayOnHangup_Multi.Controls.Add(this.lbl_DisplayOnHangup_Multi);
            this.panel_DisplayOnHangup_Multi.Location = new System.Drawing.Point(37, 498);
            this.panel_DisplayOnHangup_Multi.Name = "panel_DisplayOnHangup_Multi";
            this.panel_DisplayOnHangup_Multi.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayOnHangup_Multi.TabIndex = 168;
            // 
            // lbl_DisplayOnHangup_Multi_SelectArrow
            // 
            this.lbl_DisplayOnHangup_Multi_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DisplayOnHangup_Multi_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DisplayOnHangup_Multi_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DisplayOnHangup_Multi_SelectArrow.Name = "lbl_DisplayOnHangup_Multi_SelectArrow";
            this.lbl_DisplayOnHangup_Multi_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DisplayOnHangup_Multi_SelectArrow.TabIndex = 152;
            this.lbl_DisplayOnHangup_Multi_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayOnHangup_Multi
            // 
            this.lbl_DisplayOnHangup_Multi.AutoEllipsis = true;
            this.lbl_DisplayOnHangup_Multi.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayOnHangup_Multi.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayOnHangup_Multi.Name = "lbl_DisplayOnHangup_Multi";
            this.lbl_DisplayOnHangup_Multi.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayOnHangup_Multi.TabIndex = 151;
            this.lbl_DisplayOnHangup_Multi.Text = "In the same window each time";
            // 
            // panel_DisplayOnHangup_Type
            // 
            this.panel_DisplayOnHangup_Type.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Border_210_34;
            this.panel_DisplayOnHangup_Type.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_DisplayOnHangup_Type.Controls.Add(this.lbl_DisplayOnHangup_Type_SelectArrow);
            this.panel_DisplayOnHangup_Type.Controls.Add(this.lbl_DisplayOnHangup_Type);
            this.panel_DisplayOnHangup_Type.Location = new System.Drawing.Point(37, 458);
            this.panel_DisplayOnHangup_Type.Name = "panel_DisplayOnHangup_Type";
            this.panel_DisplayOnHangup_Type.Size = new System.Drawing.Size(210, 34);
            this.panel_DisplayOnHangup_Type.TabIndex = 167;
            // 
            // lbl_DisplayOnHangup_Type_SelectArrow
            // 
            this.lbl_DisplayOnHangup_Type_SelectArrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_DisplayOnHangup_Type_SelectArrow.Image = global::RainbowDockDesktopApp.Properties.Resources.DownClick_10x6;
            this.lbl_DisplayOnHangup_Type_SelectArrow.Location = new System.Drawing.Point(196, 13);
            this.lbl_DisplayOnHangup_Type_SelectArrow.Name = "lbl_DisplayOnHangup_Type_SelectArrow";
            this.lbl_DisplayOnHangup_Type_SelectArrow.Size = new System.Drawing.Size(10, 10);
            this.lbl_DisplayOnHangup_Type_SelectArrow.TabIndex = 152;
            this.lbl_DisplayOnHangup_Type_SelectArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_DisplayMethods_MouseDown);
            // 
            // lbl_DisplayOnHangup_Type
            // 
            this.lbl_DisplayOnHangup_Type.AutoEllipsis = true;
            this.lbl_DisplayOnHangup_Type.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayOnHangup_Type.Location = new System.Drawing.Point(4, 7);
            this.lbl_DisplayOnHangup_Type.Name = "lbl_DisplayOnHangup_Type";
            this.lbl_DisplayOnHangup_Type.Size = new System.Drawing.Size(186, 20);
            this.lbl_DisplayOnHangup_Type.TabIndex = 151;
            this.lbl_DisplayOnHangup_Type.Text = "Log call";
            // 
            // cb_DisplayOnHangup
            // 
            this.cb_DisplayOnHangup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cb_DisplayOnHangup.Image = global::RainbowDockDesktopApp.Properties.Resources.Checkbox_Blue_Checked;
            this.cb_DisplayOnHangup.Location = new System.Drawing.Point(10, 430);
            this.cb_DisplayOnHangup.Margin = new System.Windows.Forms.Padding(0);
            this.cb_DisplayOnHangup.Name = "cb_DisplayOnHangup";
            this.cb_DisplayOnHangup.Size = new System.Drawing.Size(20, 20);
            this.cb_DisplayOnHangup.TabIndex = 166;
            this.cb_DisplayOnHangup.Click += new System.EventHandler(this.checkbox_LableImage_Click);
            // 
            // lbl_DisplayOnHangup
            // 
            this.lbl_DisplayOnHangup.AutoSize = true;
            this.lbl_DisplayOnHangup.Font = new System.Drawing.Font("Open Sans", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_DisplayOnHangup.Location = new System.Drawing.Point(34, 430);
            this.lbl_DisplayOnHangup.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_DisplayOnHangup.Name = "lbl_DisplayOnHangup";
            this.lbl_DisplayOnHangup.Size = new System.Drawing.Size(153, 18);
            this.lbl_DisplayOnHangup.TabIndex = 165;
            this.lbl_DisplayOnHangup.Text = "Display form on Hangup";
            // 
            // btn_LookupMasks
            // 
            this.btn_LookupMasks.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_LookupMasks.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_LookupMasks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_LookupMasks.FlatAppearance.BorderSize = 0;
            this.btn_LookupMasks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_LookupMasks.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_LookupMasks.ForeColor = System.Drawing.Color.White;
            this.btn_LookupMasks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_LookupMasks.Location = new System.Drawing.Point(10, 557);
            this.btn_LookupMasks.Margin = new System.Windows.Forms.Padding(0);
            this.btn_LookupMasks.Name = "btn_LookupMasks";
            this.btn_LookupMasks.Size = new System.Drawing.Size(127, 40);
            this.btn_LookupMasks.TabIndex = 170;
            this.btn_LookupMasks.Text = "Lookup Masks";
            this.btn_LookupMasks.UseVisualStyleBackColor = false;
            this.btn_LookupMasks.Click += new System.EventHandler(this.btn_LookupMasks_Click);
            // 
            // btn_Apply
            // 
            this.btn_Apply.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.Btn_Back_120_40_Blue;
            this.btn_Apply.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Apply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Apply.FlatAppearance.BorderSize = 0;
            this.btn_Apply.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Apply.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.btn_Apply.ForeColor = System.Drawing.Color.White;
            this.btn_Apply.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btn_Apply.Location = new System.Drawing.Point(143, 557);
            this.btn_Apply.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Apply.Name = "btn_Apply";
            this.btn_Apply.Size = new System.Drawing.Size(127, 40);
            this.btn_Apply.TabIndex = 171;
            this.btn_Apply.Text = "Apply";
            this.btn_Apply.UseVisualStyleBackColor = false;
            this.btn_Apply.Click += new System.EventHandler(this.btn_Apply_Click);
            // 
            // UControl_CRM
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btn_LookupMasks);
            this.Controls.Add(this.btn_Apply);
            this.Controls.Add(this.panel_DisplayOnHangup_Multi);
            this.Controls.Add(this.panel_DisplayOnHangup_Type);
            this.Controls.Add(this.cb_DisplayOnHangup);
            this.Controls.Add(this.lbl_DisplayOnHangup);
            this.Controls.Add(this.panel_DisplayForm_Multi);
            this.Controls.Add(this.panel_DisplayForm_Status);
            this.Controls.Add(this.panel_DisplayForm_Type);
            this.Controls.Add(this.panel_DisplayMiniTaskStatus);
            this.Controls.Add(this.cb_DisplayForm);
            this.Controls.Add(this.lbl_DisplayForm);
            this.Controls.Add(this.cb_DisplayMiniTaskWindow);
            this.Controls.Add(this.lbl_DisplayMiniTaskWindow);
            this.Controls.Add(this.lbl_DisplayMethods);
            this.Controls.Add(this.cb_PopInboundCalls);
            this.Controls.Add(this.lbl_PopInboundCalls);
            this.Controls.Add(this.cb_PopOutboundCalls);
            this.Controls.Add(this.lbl_PopOutboundCalls);
            this.Controls.Add(this.lbl_DisplayOptions);
            this.Controls.Add(this.panel_Line01);
            this.Controls.Add(this.btn_Configure);
            this.Controls.Add(this.panel_CRM);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UControl_CRM";
            this.Size = new System.Drawing.Size(280, 620);
            this.panel_CRM.ResumeLayout(false);
            this.panel_DisplayMiniTaskStatus.ResumeLayout(false);
            this.panel_DisplayForm_Type.ResumeLayout(false);
            this.panel_DisplayForm_Status.ResumeLayout(false);
            this.panel_DisplayForm_Multi.ResumeLayout(false);
            this.panel_DisplayOnHangup_Multi.ResumeLayout(false);
            this.panel_DisplayOnHangup_Type.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel_CRM;
        private System.Windows.Forms.Button btn_Configure;
        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Label lbl_CRM_SelectArrow;
        private System.Windows.Forms.Label lbl_CRM_Text;
        private System.Windows.Forms.Label lbl_DisplayOptions;
        private System.Windows.Forms.Label cb_PopOutboundCalls;
        private System.Windows.Forms.Label lbl_PopOutboundCalls;
        private System.Windows.Forms.Label cb_PopInboundCalls;
        private System.Windows.Forms.Label lbl_PopInboundCalls;
        private System.Windows.Forms.Label cb_DisplayForm;
        private System.Windows.Forms.Label lbl_DisplayForm;
        private System.Windows.Forms.Label cb_DisplayMiniTaskWindow;
        private System.Windows.Forms.Label lbl_DisplayMiniTaskWindow;
        private System.Windows.Forms.Label lbl_DisplayMethods;
        private System.Windows.Forms.Panel panel_DisplayMiniTaskStatus;
        private System.Windows.Forms.Label lbl_DMTW_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayMiniTaskStatus;
        private System.Windows.Forms.Panel panel_DisplayForm_Type;
        private System.Windows.Forms.Label lbl_DisplayForm_Type_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayForm_Type;
        private System.Windows.Forms.Panel panel_DisplayForm_Status;
        private System.Windows.Forms.Label lbl_DisplayForm_Status_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayForm_Status;
        private System.Windows.Forms.Panel panel_DisplayForm_Multi;
        private System.Windows.Forms.Label lbl_DisplayForm_Multi_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayForm_Multi;
        private System.Windows.Forms.Panel panel_DisplayOnHangup_Multi;
        private System.Windows.Forms.Label lbl_DisplayOnHangup_Multi_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayOnHangup_Multi;
        private System.Windows.Forms.Panel panel_DisplayOnHangup_Type;
        private System.Windows.Forms.Label lbl_DisplayOnHangup_Type_SelectArrow;
        private System.Windows.Forms.Label lbl_DisplayOnHangup_Type;
        private System.Windows.Forms.Label cb_DisplayOnHangup;
        private System.Windows.Forms.Label lbl_DisplayOnHangup;
        private System.Windows.Forms.Button btn_LookupMasks;
        private System.Windows.Forms.Button btn_Apply;
    }
}
