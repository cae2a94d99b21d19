namespace RainbowDockDesktopApp.Tab_BLF
{
	partial class ContextMenuCustom_BLF_UC
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextMenuCustom_BLF_UC));
			this.tLP_Main = new System.Windows.Forms.TableLayoutPanel();
			this.panel_Line02 = new System.Windows.Forms.Panel();
			this.panel_Line01 = new System.Windows.Forms.Panel();
			this.panel_HideShowContacts = new System.Windows.Forms.Panel();
			this.pB_HideShowContacts = new System.Windows.Forms.PictureBox();
			this.lbl_HideShowContacts = new System.Windows.Forms.Label();
			this.panel_SortbyExtension = new System.Windows.Forms.Panel();
			this.pB_SortbyExtension_Tick = new System.Windows.Forms.PictureBox();
			this.pB_SortbyExtension = new System.Windows.Forms.PictureBox();
			this.lbl_SortbyExtension = new System.Windows.Forms.Label();
			this.panel_SortbyName = new System.Windows.Forms.Panel();
			this.pB_SortbyName_Tick = new System.Windows.Forms.PictureBox();
			this.pB_SortbyName = new System.Windows.Forms.PictureBox();
			this.lbl_SortbyName = new System.Windows.Forms.Label();
			this.panel_ShowOnRinging = new System.Windows.Forms.Panel();
			this.pB_ShowOnRinging_Tick = new System.Windows.Forms.PictureBox();
			this.pB_ShowOnRinging = new System.Windows.Forms.PictureBox();
			this.lbl_ShowOnRinging = new System.Windows.Forms.Label();
			this.panel_CallControls = new System.Windows.Forms.Panel();
			this.pB_CallControls = new System.Windows.Forms.PictureBox();
			this.lbl_CallControls_AUTO = new System.Windows.Forms.Label();
			this.lbl_CallControls_OFF = new System.Windows.Forms.Label();
			this.lbl_CallControls_ON = new System.Windows.Forms.Label();
			this.lbl_CallControls = new System.Windows.Forms.Label();
			this.tLP_Main.SuspendLayout();
			this.panel_HideShowContacts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_HideShowContacts)).BeginInit();
			this.panel_SortbyExtension.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyExtension_Tick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyExtension)).BeginInit();
			this.panel_SortbyName.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyName_Tick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyName)).BeginInit();
			this.panel_ShowOnRinging.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_ShowOnRinging_Tick)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_ShowOnRinging)).BeginInit();
			this.panel_CallControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_CallControls)).BeginInit();
			this.SuspendLayout();
			// 
			// tLP_Main
			// 
			resources.ApplyResources(this.tLP_Main, "tLP_Main");
			this.tLP_Main.Controls.Add(this.panel_Line02, 0, 5);
			this.tLP_Main.Controls.Add(this.panel_Line01, 0, 3);
			this.tLP_Main.Controls.Add(this.panel_HideShowContacts, 0, 0);
			this.tLP_Main.Controls.Add(this.panel_SortbyExtension, 0, 1);
			this.tLP_Main.Controls.Add(this.panel_SortbyName, 0, 2);
			this.tLP_Main.Controls.Add(this.panel_ShowOnRinging, 0, 4);
			this.tLP_Main.Controls.Add(this.panel_CallControls, 0, 6);
			this.tLP_Main.Name = "tLP_Main";
			// 
			// panel_Line02
			// 
			resources.ApplyResources(this.panel_Line02, "panel_Line02");
			this.panel_Line02.BackColor = System.Drawing.Color.FromArgb(215, 214, 214);
			this.panel_Line02.Name = "panel_Line02";
			// 
			// panel_Line01
			// 
			resources.ApplyResources(this.panel_Line01, "panel_Line01");
			this.panel_Line01.BackColor = System.Drawing.Color.FromArgb(215, 214, 214);
			this.panel_Line01.Name = "panel_Line01";
			// 
			// panel_HideShowContacts
			// 
			resources.ApplyResources(this.panel_HideShowContacts, "panel_HideShowContacts");
			this.panel_HideShowContacts.BackColor = System.Drawing.Color.White;
			this.panel_HideShowContacts.Controls.Add(this.pB_HideShowContacts);
			this.panel_HideShowContacts.Controls.Add(this.lbl_HideShowContacts);
			this.panel_HideShowContacts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_HideShowContacts.Name = "panel_HideShowContacts";
			this.panel_HideShowContacts.Click += new System.EventHandler(this.Row_Click);
			this.panel_HideShowContacts.MouseEnter += new System.EventHandler(this.panel_HideShowContacts_MouseEnter);
			this.panel_HideShowContacts.MouseLeave += new System.EventHandler(this.panel_HideShowContacts_MouseLeave);
			// 
			// pB_HideShowContacts
			// 
			resources.ApplyResources(this.pB_HideShowContacts, "pB_HideShowContacts");
			this.pB_HideShowContacts.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_MenuSortByName;
			this.pB_HideShowContacts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_HideShowContacts.Name = "pB_HideShowContacts";
			this.pB_HideShowContacts.TabStop = false;
			this.pB_HideShowContacts.Click += new System.EventHandler(this.Row_Click);
			this.pB_HideShowContacts.MouseEnter += new System.EventHandler(this.panel_HideShowContacts_MouseEnter);
			this.pB_HideShowContacts.MouseLeave += new System.EventHandler(this.panel_HideShowContacts_MouseLeave);
			// 
			// lbl_HideShowContacts
			// 
			resources.ApplyResources(this.lbl_HideShowContacts, "lbl_HideShowContacts");
			this.lbl_HideShowContacts.AutoEllipsis = true;
			this.lbl_HideShowContacts.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_HideShowContacts.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.lbl_HideShowContacts.Name = "lbl_HideShowContacts";
			this.lbl_HideShowContacts.Click += new System.EventHandler(this.Row_Click);
			this.lbl_HideShowContacts.MouseEnter += new System.EventHandler(this.panel_HideShowContacts_MouseEnter);
			this.lbl_HideShowContacts.MouseLeave += new System.EventHandler(this.panel_HideShowContacts_MouseLeave);
			// 
			// panel_SortbyExtension
			// 
			resources.ApplyResources(this.panel_SortbyExtension, "panel_SortbyExtension");
			this.panel_SortbyExtension.Controls.Add(this.pB_SortbyExtension_Tick);
			this.panel_SortbyExtension.Controls.Add(this.pB_SortbyExtension);
			this.panel_SortbyExtension.Controls.Add(this.lbl_SortbyExtension);
			this.panel_SortbyExtension.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_SortbyExtension.Name = "panel_SortbyExtension";
			this.panel_SortbyExtension.Click += new System.EventHandler(this.Row_Click);
			this.panel_SortbyExtension.MouseEnter += new System.EventHandler(this.panel_SortbyExtension_MouseEnter);
			this.panel_SortbyExtension.MouseLeave += new System.EventHandler(this.panel_SortbyExtension_MouseLeave);
			// 
			// pB_SortbyExtension_Tick
			// 
			resources.ApplyResources(this.pB_SortbyExtension_Tick, "pB_SortbyExtension_Tick");
			this.pB_SortbyExtension_Tick.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_tick;
			this.pB_SortbyExtension_Tick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_SortbyExtension_Tick.Name = "pB_SortbyExtension_Tick";
			this.pB_SortbyExtension_Tick.TabStop = false;
			this.pB_SortbyExtension_Tick.Click += new System.EventHandler(this.Row_Click);
			this.pB_SortbyExtension_Tick.MouseEnter += new System.EventHandler(this.panel_SortbyExtension_MouseEnter);
			this.pB_SortbyExtension_Tick.MouseLeave += new System.EventHandler(this.panel_SortbyExtension_MouseLeave);
			// 
			// pB_SortbyExtension
			// 
			resources.ApplyResources(this.pB_SortbyExtension, "pB_SortbyExtension");
			this.pB_SortbyExtension.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_MenuSortByExtension;
			this.pB_SortbyExtension.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_SortbyExtension.Name = "pB_SortbyExtension";
			this.pB_SortbyExtension.TabStop = false;
			this.pB_SortbyExtension.Click += new System.EventHandler(this.Row_Click);
			this.pB_SortbyExtension.MouseEnter += new System.EventHandler(this.panel_SortbyExtension_MouseEnter);
			this.pB_SortbyExtension.MouseLeave += new System.EventHandler(this.panel_SortbyExtension_MouseLeave);
			// 
			// lbl_SortbyExtension
			// 
			resources.ApplyResources(this.lbl_SortbyExtension, "lbl_SortbyExtension");
			this.lbl_SortbyExtension.AutoEllipsis = true;
			this.lbl_SortbyExtension.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_SortbyExtension.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.lbl_SortbyExtension.Name = "lbl_SortbyExtension";
			this.lbl_SortbyExtension.Click += new System.EventHandler(this.Row_Click);
			this.lbl_SortbyExtension.MouseEnter += new System.EventHandler(this.panel_SortbyExtension_MouseEnter);
			this.lbl_SortbyExtension.MouseLeave += new System.EventHandler(this.panel_SortbyExtension_MouseLeave);
			// 
			// panel_SortbyName
			// 
			resources.ApplyResources(this.panel_SortbyName, "panel_SortbyName");
			this.panel_SortbyName.Controls.Add(this.pB_SortbyName_Tick);
			this.panel_SortbyName.Controls.Add(this.pB_SortbyName);
			this.panel_SortbyName.Controls.Add(this.lbl_SortbyName);
			this.panel_SortbyName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_SortbyName.Name = "panel_SortbyName";
			this.panel_SortbyName.Click += new System.EventHandler(this.Row_Click);
			this.panel_SortbyName.MouseEnter += new System.EventHandler(this.panel_SortbyName_MouseEnter);
			this.panel_SortbyName.MouseLeave += new System.EventHandler(this.panel_SortbyName_MouseLeave);
			// 
			// pB_SortbyName_Tick
			// 
			resources.ApplyResources(this.pB_SortbyName_Tick, "pB_SortbyName_Tick");
			this.pB_SortbyName_Tick.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_tick;
			this.pB_SortbyName_Tick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_SortbyName_Tick.Name = "pB_SortbyName_Tick";
			this.pB_SortbyName_Tick.TabStop = false;
			this.pB_SortbyName_Tick.Click += new System.EventHandler(this.Row_Click);
			this.pB_SortbyName_Tick.MouseEnter += new System.EventHandler(this.panel_SortbyName_MouseEnter);
			this.pB_SortbyName_Tick.MouseLeave += new System.EventHandler(this.panel_SortbyName_MouseLeave);
			// 
			// pB_SortbyName
			// 
			resources.ApplyResources(this.pB_SortbyName, "pB_SortbyName");
			this.pB_SortbyName.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_SortByNameNewIcon;
			this.pB_SortbyName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_SortbyName.Name = "pB_SortbyName";
			this.pB_SortbyName.TabStop = false;
			this.pB_SortbyName.Click += new System.EventHandler(this.Row_Click);
			this.pB_SortbyName.MouseEnter += new System.EventHandler(this.panel_SortbyName_MouseEnter);
			this.pB_SortbyName.MouseLeave += new System.EventHandler(this.panel_SortbyName_MouseLeave);
			// 
			// lbl_SortbyName
			// 
			resources.ApplyResources(this.lbl_SortbyName, "lbl_SortbyName");
			this.lbl_SortbyName.AutoEllipsis = true;
			this.lbl_SortbyName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_SortbyName.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.lbl_SortbyName.Name = "lbl_SortbyName";
			this.lbl_SortbyName.Click += new System.EventHandler(this.Row_Click);
			this.lbl_SortbyName.MouseEnter += new System.EventHandler(this.panel_SortbyName_MouseEnter);
			this.lbl_SortbyName.MouseLeave += new System.EventHandler(this.panel_SortbyName_MouseLeave);
			// 
			// panel_ShowOnRinging
			// 
			resources.ApplyResources(this.panel_ShowOnRinging, "panel_ShowOnRinging");
			this.panel_ShowOnRinging.Controls.Add(this.pB_ShowOnRinging_Tick);
			this.panel_ShowOnRinging.Controls.Add(this.pB_ShowOnRinging);
			this.panel_ShowOnRinging.Controls.Add(this.lbl_ShowOnRinging);
			this.panel_ShowOnRinging.Cursor = System.Windows.Forms.Cursors.Hand;
			this.panel_ShowOnRinging.Name = "panel_ShowOnRinging";
			this.panel_ShowOnRinging.Click += new System.EventHandler(this.Row_Click);
			this.panel_ShowOnRinging.MouseEnter += new System.EventHandler(this.panel_ShowOnRinging_MouseEnter);
			this.panel_ShowOnRinging.MouseLeave += new System.EventHandler(this.panel_ShowOnRinging_MouseLeave);
			// 
			// pB_ShowOnRinging_Tick
			// 
			resources.ApplyResources(this.pB_ShowOnRinging_Tick, "pB_ShowOnRinging_Tick");
			this.pB_ShowOnRinging_Tick.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_tick;
			this.pB_ShowOnRinging_Tick.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_ShowOnRinging_Tick.Name = "pB_ShowOnRinging_Tick";
			this.pB_ShowOnRinging_Tick.TabStop = false;
			this.pB_ShowOnRinging_Tick.Click += new System.EventHandler(this.Row_Click);
			this.pB_ShowOnRinging_Tick.MouseEnter += new System.EventHandler(this.panel_ShowOnRinging_MouseEnter);
			this.pB_ShowOnRinging_Tick.MouseLeave += new System.EventHandler(this.panel_ShowOnRinging_MouseLeave);
			// 
			// pB_ShowOnRinging
			// 
			resources.ApplyResources(this.pB_ShowOnRinging, "pB_ShowOnRinging");
			this.pB_ShowOnRinging.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_MenuShowOnRinging;
			this.pB_ShowOnRinging.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pB_ShowOnRinging.Name = "pB_ShowOnRinging";
			this.pB_ShowOnRinging.TabStop = false;
			this.pB_ShowOnRinging.Click += new System.EventHandler(this.Row_Click);
			this.pB_ShowOnRinging.MouseEnter += new System.EventHandler(this.panel_ShowOnRinging_MouseEnter);
			this.pB_ShowOnRinging.MouseLeave += new System.EventHandler(this.panel_ShowOnRinging_MouseLeave);
			// 
			// lbl_ShowOnRinging
			// 
			resources.ApplyResources(this.lbl_ShowOnRinging, "lbl_ShowOnRinging");
			this.lbl_ShowOnRinging.AutoEllipsis = true;
			this.lbl_ShowOnRinging.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_ShowOnRinging.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.lbl_ShowOnRinging.Name = "lbl_ShowOnRinging";
			this.lbl_ShowOnRinging.Click += new System.EventHandler(this.Row_Click);
			this.lbl_ShowOnRinging.MouseEnter += new System.EventHandler(this.panel_ShowOnRinging_MouseEnter);
			this.lbl_ShowOnRinging.MouseLeave += new System.EventHandler(this.panel_ShowOnRinging_MouseLeave);
			// 
			// panel_CallControls
			// 
			resources.ApplyResources(this.panel_CallControls, "panel_CallControls");
			this.panel_CallControls.Controls.Add(this.pB_CallControls);
			this.panel_CallControls.Controls.Add(this.lbl_CallControls_AUTO);
			this.panel_CallControls.Controls.Add(this.lbl_CallControls_OFF);
			this.panel_CallControls.Controls.Add(this.lbl_CallControls_ON);
			this.panel_CallControls.Controls.Add(this.lbl_CallControls);
			this.panel_CallControls.Name = "panel_CallControls";
			// 
			// pB_CallControls
			// 
			resources.ApplyResources(this.pB_CallControls, "pB_CallControls");
			this.pB_CallControls.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.BLF_MenuCallControls;
			this.pB_CallControls.Name = "pB_CallControls";
			this.pB_CallControls.TabStop = false;
			// 
			// lbl_CallControls_AUTO
			// 
			resources.ApplyResources(this.lbl_CallControls_AUTO, "lbl_CallControls_AUTO");
			this.lbl_CallControls_AUTO.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_CallControls_AUTO.ForeColor = System.Drawing.Color.FromArgb(194, 190, 191);
			this.lbl_CallControls_AUTO.Name = "lbl_CallControls_AUTO";
			this.lbl_CallControls_AUTO.Click += new System.EventHandler(this.Row_Click);
			// 
			// lbl_CallControls_OFF
			// 
			resources.ApplyResources(this.lbl_CallControls_OFF, "lbl_CallControls_OFF");
			this.lbl_CallControls_OFF.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_CallControls_OFF.ForeColor = System.Drawing.Color.FromArgb(27, 133, 224);
			this.lbl_CallControls_OFF.Name = "lbl_CallControls_OFF";
			this.lbl_CallControls_OFF.Click += new System.EventHandler(this.Row_Click);
			// 
			// lbl_CallControls_ON
			// 
			resources.ApplyResources(this.lbl_CallControls_ON, "lbl_CallControls_ON");
			this.lbl_CallControls_ON.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lbl_CallControls_ON.ForeColor = System.Drawing.Color.FromArgb(194, 190, 191);
			this.lbl_CallControls_ON.Name = "lbl_CallControls_ON";
			this.lbl_CallControls_ON.Click += new System.EventHandler(this.Row_Click);
			// 
			// lbl_CallControls
			// 
			resources.ApplyResources(this.lbl_CallControls, "lbl_CallControls");
			this.lbl_CallControls.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
			this.lbl_CallControls.Name = "lbl_CallControls";
			// 
			// ContextMenuCustom_BLF_UC
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.tLP_Main);
			this.Name = "ContextMenuCustom_BLF_UC";
			this.tLP_Main.ResumeLayout(false);
			this.tLP_Main.PerformLayout();
			this.panel_HideShowContacts.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pB_HideShowContacts)).EndInit();
			this.panel_SortbyExtension.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyExtension_Tick)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyExtension)).EndInit();
			this.panel_SortbyName.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyName_Tick)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_SortbyName)).EndInit();
			this.panel_ShowOnRinging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pB_ShowOnRinging_Tick)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pB_ShowOnRinging)).EndInit();
			this.panel_CallControls.ResumeLayout(false);
			this.panel_CallControls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pB_CallControls)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TableLayoutPanel tLP_Main;
		private System.Windows.Forms.Panel panel_Line02;
		private System.Windows.Forms.Panel panel_Line01;
		private System.Windows.Forms.Panel panel_HideShowContacts;
		private System.Windows.Forms.PictureBox pB_HideShowContacts;
		private System.Windows.Forms.Label lbl_HideShowContacts;
		private System.Windows.Forms.Panel panel_SortbyExtension;
		private System.Windows.Forms.PictureBox pB_SortbyExtension_Tick;
		private System.Windows.Forms.PictureBox pB_SortbyExtension;
		private System.Windows.Forms.Label lbl_SortbyExtension;
		private System.Windows.Forms.Panel panel_SortbyName;
		private System.Windows.Forms.PictureBox pB_SortbyName_Tick;
		private System.Windows.Forms.PictureBox pB_SortbyName;
		private System.Windows.Forms.Label lbl_SortbyName;
		private System.Windows.Forms.Panel panel_ShowOnRinging;
		private System.Windows.Forms.PictureBox pB_ShowOnRinging_Tick;
		private System.Windows.Forms.PictureBox pB_ShowOnRinging;
		private System.Windows.Forms.Label lbl_ShowOnRinging;
		private System.Windows.Forms.Panel panel_CallControls;
		private System.Windows.Forms.PictureBox pB_CallControls;
		private System.Windows.Forms.Label lbl_CallControls_AUTO;
		private System.Windows.Forms.Label lbl_CallControls_OFF;
		private System.Windows.Forms.Label lbl_CallControls_ON;
		private System.Windows.Forms.Label lbl_CallControls;
	}
}
