namespace RainbowDockDesktopApp.Tab_BLF
{
    partial class ContextMenuCustom_User_BLF_UC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tLP_Main;
        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Panel panel_CallExt;
        private System.Windows.Forms.PictureBox pB_CallExt;
        private System.Windows.Forms.Label lbl_CallExt;
        private System.Windows.Forms.Panel panel_CallWork;
        private System.Windows.Forms.PictureBox pB_CallWork;
        private System.Windows.Forms.Label lbl_CallWork;
        private System.Windows.Forms.Panel panel_CallMobile;
        private System.Windows.Forms.PictureBox pB_CallMobile;
        private System.Windows.Forms.Label lbl_CallMobile;
        private System.Windows.Forms.Panel panel_CallHome;
        private System.Windows.Forms.PictureBox pB_CallHome;
        private System.Windows.Forms.Label lbl_CallHome;
        private System.Windows.Forms.Panel panel_Message;
        private System.Windows.Forms.PictureBox pB_Message;
        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.ToolTip toolTip_CallControls;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextMenuCustom_User_BLF_UC));
            this.tLP_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.panel_CallExt = new System.Windows.Forms.Panel();
            this.pB_CallExt = new System.Windows.Forms.PictureBox();
            this.lbl_CallExt = new System.Windows.Forms.Label();
            this.panel_CallWork = new System.Windows.Forms.Panel();
            this.pB_CallWork = new System.Windows.Forms.PictureBox();
            this.lbl_CallWork = new System.Windows.Forms.Label();
            this.panel_CallMobile = new System.Windows.Forms.Panel();
            this.pB_CallMobile = new System.Windows.Forms.PictureBox();
            this.lbl_CallMobile = new System.Windows.Forms.Label();
            this.panel_CallHome = new System.Windows.Forms.Panel();
            this.pB_CallHome = new System.Windows.Forms.PictureBox();
            this.lbl_CallHome = new System.Windows.Forms.Label();
            this.panel_Message = new System.Windows.Forms.Panel();
            this.pB_Message = new System.Windows.Forms.PictureBox();
            this.lbl_Message = new System.Windows.Forms.Label();
            this.toolTip_CallControls = new System.Windows.Forms.ToolTip(this.components);
            this.tLP_Main.SuspendLayout();
            this.panel_CallExt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallExt)).BeginInit();
            this.panel_CallWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallWork)).BeginInit();
            this.panel_CallMobile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallMobile)).BeginInit();
            this.panel_CallHome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallHome)).BeginInit();
            this.panel_Message.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Message)).BeginInit();
            this.SuspendLayout();
            // 
            // tLP_Main
            // 
            resources.ApplyResources(this.tLP_Main, "tLP_Main");
            this.tLP_Main.Controls.Add(this.panel_Line01, 0, 1);
            this.tLP_Main.Controls.Add(this.panel_CallExt, 0, 0);
            this.tLP_Main.Controls.Add(this.panel_CallWork, 0, 2);
            this.tLP_Main.Controls.Add(this.panel_CallMobile, 0, 3);
            this.tLP_Main.Controls.Add(this.panel_CallHome, 0, 4);
            this.tLP_Main.Controls.Add(this.panel_Message, 0, 5);
            this.tLP_Main.Name = "tLP_Main";
            this.toolTip_CallControls.SetToolTip(this.tLP_Main, resources.GetString("tLP_Main.ToolTip"));
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(214)))), ((int)(((byte)(214)))));
            this.panel_Line01.Name = "panel_Line01";
            this.toolTip_CallControls.SetToolTip(this.panel_Line01, resources.GetString("panel_Line01.ToolTip"));
            // 
            // panel_CallExt
            // 
            resources.ApplyResources(this.panel_CallExt, "panel_CallExt");
            this.panel_CallExt.Controls.Add(this.pB_CallExt);
            this.panel_CallExt.Controls.Add(this.lbl_CallExt);
            this.panel_CallExt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_CallExt.Name = "panel_CallExt";
            this.toolTip_CallControls.SetToolTip(this.panel_CallExt, resources.GetString("panel_CallExt.ToolTip"));
            this.panel_CallExt.Click += new System.EventHandler(this.Row_Click);
            this.panel_CallExt.MouseEnter += new System.EventHandler(this.panel_CallExt_MouseEnter);
            this.panel_CallExt.MouseLeave += new System.EventHandler(this.panel_CallExt_MouseLeave);
            // 
            // pB_CallExt
            // 
            resources.ApplyResources(this.pB_CallExt, "pB_CallExt");
            this.pB_CallExt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_CallExt.Name = "pB_CallExt";
            this.pB_CallExt.TabStop = false;
            this.toolTip_CallControls.SetToolTip(this.pB_CallExt, resources.GetString("pB_CallExt.ToolTip"));
            this.pB_CallExt.Click += new System.EventHandler(this.Row_Click);
            this.pB_CallExt.MouseEnter += new System.EventHandler(this.panel_CallExt_MouseEnter);
            this.pB_CallExt.MouseLeave += new System.EventHandler(this.panel_CallExt_MouseLeave);
            // 
            // lbl_CallExt
            // 
            resources.ApplyResources(this.lbl_CallExt, "lbl_CallExt");
            this.lbl_CallExt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CallExt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_CallExt.Name = "lbl_CallExt";
            this.toolTip_CallControls.SetToolTip(this.lbl_CallExt, resources.GetString("lbl_CallExt.ToolTip"));
            this.lbl_CallExt.Click += new System.EventHandler(this.Row_Click);
            this.lbl_CallExt.MouseEnter += new System.EventHandler(this.panel_CallExt_MouseEnter);
            this.lbl_CallExt.MouseLeave += new System.EventHandler(this.panel_CallExt_MouseLeave);
            // 
            // panel_CallWork
            // 
            resources.ApplyResources(this.panel_CallWork, "panel_CallWork");
            this.panel_CallWork.Controls.Add(this.pB_CallWork);
            this.panel_CallWork.Controls.Add(this.lbl_CallWork);
            this.panel_CallWork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_CallWork.Name = "panel_CallWork";
            this.toolTip_CallControls.SetToolTip(this.panel_CallWork, resources.GetString("panel_CallWork.ToolTip"));
            this.panel_CallWork.Click += new System.EventHandler(this.Row_Click);
            this.panel_CallWork.MouseEnter += new System.EventHandler(this.panel_CallWork_MouseEnter);
            this.panel_CallWork.MouseLeave += new System.EventHandler(this.panel_CallWork_MouseLeave);
            // 
            // pB_CallWork
            // 
            resources.ApplyResources(this.pB_CallWork, "pB_CallWork");
            this.pB_CallWork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_CallWork.Name = "pB_CallWork";
            this.pB_CallWork.TabStop = false;
            this.toolTip_CallControls.SetToolTip(this.pB_CallWork, resources.GetString("pB_CallWork.ToolTip"));
            this.pB_CallWork.Click += new System.EventHandler(this.Row_Click);
            this.pB_CallWork.MouseEnter += new System.EventHandler(this.panel_CallWork_MouseEnter);
            this.pB_CallWork.MouseLeave += new System.EventHandler(this.panel_CallWork_MouseLeave);
            // 
            // lbl_CallWork
            // 
            resources.ApplyResources(this.lbl_CallWork, "lbl_CallWork");
            this.lbl_CallWork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CallWork.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_CallWork.Name = "lbl_CallWork";
            this.toolTip_CallControls.SetToolTip(this.lbl_CallWork, resources.GetString("lbl_CallWork.ToolTip"));
            this.lbl_CallWork.Click += new System.EventHandler(this.Row_Click);
            this.lbl_CallWork.MouseEnter += new System.EventHandler(this.panel_CallWork_MouseEnter);
            this.lbl_CallWork.MouseLeave += new System.EventHandler(this.panel_CallWork_MouseLeave);
            // 
            // panel_CallMobile
            // 
            resources.ApplyResources(this.panel_CallMobile, "panel_CallMobile");
            this.panel_CallMobile.Controls.Add(this.pB_CallMobile);
            this.panel_CallMobile.Controls.Add(this.lbl_CallMobile);
            this.panel_CallMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_CallMobile.Name = "panel_CallMobile";
            this.toolTip_CallControls.SetToolTip(this.panel_CallMobile, resources.GetString("panel_CallMobile.ToolTip"));
            this.panel_CallMobile.Click += new System.EventHandler(this.Row_Click);
            this.panel_CallMobile.MouseEnter += new System.EventHandler(this.panel_CallMobile_MouseEnter);
            this.panel_CallMobile.MouseLeave += new System.EventHandler(this.panel_CallMobile_MouseLeave);
            // 
            // pB_CallMobile
            // 
            resources.ApplyResources(this.pB_CallMobile, "pB_CallMobile");
            this.pB_CallMobile.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_mobile_solid;
            this.pB_CallMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_CallMobile.Name = "pB_CallMobile";
            this.pB_CallMobile.TabStop = false;
            this.toolTip_CallControls.SetToolTip(this.pB_CallMobile, resources.GetString("pB_CallMobile.ToolTip"));
            this.pB_CallMobile.Click += new System.EventHandler(this.Row_Click);
            this.pB_CallMobile.MouseEnter += new System.EventHandler(this.panel_CallMobile_MouseEnter);
            this.pB_CallMobile.MouseLeave += new System.EventHandler(this.panel_CallMobile_MouseLeave);
            // 
            // lbl_CallMobile
            // 
            resources.ApplyResources(this.lbl_CallMobile, "lbl_CallMobile");
            this.lbl_CallMobile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CallMobile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_CallMobile.Name = "lbl_CallMobile";
            this.toolTip_CallControls.SetToolTip(this.lbl_CallMobile, resources.GetString("lbl_CallMobile.ToolTip"));
            this.lbl_CallMobile.Click += new System.EventHandler(this.Row_Click);
            this.lbl_CallMobile.MouseEnter += new System.EventHandler(this.panel_CallMobile_MouseEnter);
            this.lbl_CallMobile.MouseLeave += new System.EventHandler(this.panel_CallMobile_MouseLeave);
            // 
            // panel_CallHome
            // 
            resources.ApplyResources(this.panel_CallHome, "panel_CallHome");
            this.panel_CallHome.Controls.Add(this.pB_CallHome);
            this.panel_CallHome.Controls.Add(this.lbl_CallHome);
            this.panel_CallHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_CallHome.Name = "panel_CallHome";
            this.toolTip_CallControls.SetToolTip(this.panel_CallHome, resources.GetString("panel_CallHome.ToolTip"));
            this.panel_CallHome.Click += new System.EventHandler(this.Row_Click);
            this.panel_CallHome.MouseEnter += new System.EventHandler(this.panel_CallHome_MouseEnter);
            this.panel_CallHome.MouseLeave += new System.EventHandler(this.panel_CallHome_MouseLeave);
            // 
            // pB_CallHome
            // 
            resources.ApplyResources(this.pB_CallHome, "pB_CallHome");
            this.pB_CallHome.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_home_solid;
            this.pB_CallHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_CallHome.Name = "pB_CallHome";
            this.pB_CallHome.TabStop = false;
            this.toolTip_CallControls.SetToolTip(this.pB_CallHome, resources.GetString("pB_CallHome.ToolTip"));
            this.pB_CallHome.Click += new System.EventHandler(this.Row_Click);
            this.pB_CallHome.MouseEnter += new System.EventHandler(this.panel_CallHome_MouseEnter);
            this.pB_CallHome.MouseLeave += new System.EventHandler(this.panel_CallHome_MouseLeave);
            // 
            // lbl_CallHome
            // 
            resources.ApplyResources(this.lbl_CallHome, "lbl_CallHome");
            this.lbl_CallHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CallHome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_CallHome.Name = "lbl_CallHome";
            this.toolTip_CallControls.SetToolTip(this.lbl_CallHome, resources.GetString("lbl_CallHome.ToolTip"));
            this.lbl_CallHome.Click += new System.EventHandler(this.Row_Click);
            this.lbl_CallHome.MouseEnter += new System.EventHandler(this.panel_CallHome_MouseEnter);
            this.lbl_CallHome.MouseLeave += new System.EventHandler(this.panel_CallHome_MouseLeave);
            // 
            // panel_Message
            // 
            resources.ApplyResources(this.panel_Message, "panel_Message");
            this.panel_Message.Controls.Add(this.pB_Message);
            this.panel_Message.Controls.Add(this.lbl_Message);
            this.panel_Message.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel_Message.Name = "panel_Message";
            this.toolTip_CallControls.SetToolTip(this.panel_Message, resources.GetString("panel_Message.ToolTip"));
            this.panel_Message.Click += new System.EventHandler(this.Row_Click);
            this.panel_Message.MouseEnter += new System.EventHandler(this.panel_Message_MouseEnter);
            this.panel_Message.MouseLeave += new System.EventHandler(this.panel_Message_MouseLeave);
            // 
            // pB_Message
            // 
            resources.ApplyResources(this.pB_Message, "pB_Message");
            this.pB_Message.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_comment_solid;
            this.pB_Message.Name = "pB_Message";
            this.pB_Message.TabStop = false;
            this.toolTip_CallControls.SetToolTip(this.pB_Message, resources.GetString("pB_Message.ToolTip"));
            this.pB_Message.Click += new System.EventHandler(this.Row_Click);
            this.pB_Message.MouseEnter += new System.EventHandler(this.panel_Message_MouseEnter);
            this.pB_Message.MouseLeave += new System.EventHandler(this.panel_Message_MouseLeave);
            // 
            // lbl_Message
            // 
            resources.ApplyResources(this.lbl_Message, "lbl_Message");
            this.lbl_Message.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.lbl_Message.Name = "lbl_Message";
            this.toolTip_CallControls.SetToolTip(this.lbl_Message, resources.GetString("lbl_Message.ToolTip"));
            this.lbl_Message.Click += new System.EventHandler(this.Row_Click);
            this.lbl_Message.MouseEnter += new System.EventHandler(this.panel_Message_MouseEnter);
            this.lbl_Message.MouseLeave += new System.EventHandler(this.panel_Message_MouseLeave);
            // 
            // ContextMenuCustom_User_BLF_UC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tLP_Main);
            this.Name = "ContextMenuCustom_User_BLF_UC";
            this.toolTip_CallControls.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tLP_Main.ResumeLayout(false);
            this.tLP_Main.PerformLayout();
            this.panel_CallExt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallExt)).EndInit();
            this.panel_CallWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallWork)).EndInit();
            this.panel_CallMobile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallMobile)).EndInit();
            this.panel_CallHome.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_CallHome)).EndInit();
            this.panel_Message.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_Message)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
