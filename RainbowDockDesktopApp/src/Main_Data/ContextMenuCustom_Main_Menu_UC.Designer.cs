namespace RainbowDockDesktopApp.Main_Data
{
    partial class ContextMenuCustom_Main_Menu_UC
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContextMenuCustom_Main_Menu_UC));
            this.tLP_Main = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Line02 = new System.Windows.Forms.Panel();
            this.panel_Line01 = new System.Windows.Forms.Panel();
            this.panel_ACD = new System.Windows.Forms.Panel();
            this.pB_ACD = new System.Windows.Forms.PictureBox();
            this.lbl_ACD = new System.Windows.Forms.Label();
            this.panel_BLF = new System.Windows.Forms.Panel();
            this.pB_BLF = new System.Windows.Forms.PictureBox();
            this.lbl_BLF = new System.Windows.Forms.Label();
            this.panel_Logout = new System.Windows.Forms.Panel();
            this.pB_Logout = new System.Windows.Forms.PictureBox();
            this.lbl_Logout = new System.Windows.Forms.Label();
            this.panel_Line03 = new System.Windows.Forms.Panel();
            this.panel_CRM = new System.Windows.Forms.Panel();
            this.pB_CRM = new System.Windows.Forms.PictureBox();
            this.lbl_CRM = new System.Windows.Forms.Label();
            this.tLP_Main.SuspendLayout();
            this.panel_ACD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_ACD)).BeginInit();
            this.panel_BLF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_BLF)).BeginInit();
            this.panel_Logout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_Logout)).BeginInit();
            this.panel_CRM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pB_CRM)).BeginInit();
            this.SuspendLayout();
            // 
            // tLP_Main
            // 
            resources.ApplyResources(this.tLP_Main, "tLP_Main");
            this.tLP_Main.Controls.Add(this.panel_CRM, 0, 4);
            this.tLP_Main.Controls.Add(this.panel_Line03, 0, 5);
            this.tLP_Main.Controls.Add(this.panel_Line02, 0, 3);
            this.tLP_Main.Controls.Add(this.panel_Line01, 0, 1);
            this.tLP_Main.Controls.Add(this.panel_ACD, 0, 0);
            this.tLP_Main.Controls.Add(this.panel_BLF, 0, 2);
            this.tLP_Main.Controls.Add(this.panel_Logout, 0, 6);
            this.tLP_Main.Name = "tLP_Main";
            // 
            // panel_Line02
            // 
            resources.ApplyResources(this.panel_Line02, "panel_Line02");
            this.panel_Line02.BackColor = System.Drawing.Color.Black;
            this.panel_Line02.Name = "panel_Line02";
            // 
            // panel_Line01
            // 
            resources.ApplyResources(this.panel_Line01, "panel_Line01");
            this.panel_Line01.BackColor = System.Drawing.Color.Black;
            this.panel_Line01.Name = "panel_Line01";
            // 
            // panel_ACD
            // 
            this.panel_ACD.Controls.Add(this.pB_ACD);
            this.panel_ACD.Controls.Add(this.lbl_ACD);
            this.panel_ACD.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_ACD, "panel_ACD");
            this.panel_ACD.Name = "panel_ACD";
            this.panel_ACD.Click += new System.EventHandler(this.Row_Click);
            this.panel_ACD.MouseEnter += new System.EventHandler(this.panel_ACD_MouseEnter);
            this.panel_ACD.MouseLeave += new System.EventHandler(this.panel_ACD_MouseLeave);
            // 
            // pB_ACD
            // 
            this.pB_ACD.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.DockMenuACD;
            resources.ApplyResources(this.pB_ACD, "pB_ACD");
            this.pB_ACD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_ACD.Name = "pB_ACD";
            this.pB_ACD.TabStop = false;
            this.pB_ACD.Click += new System.EventHandler(this.Row_Click);
            this.pB_ACD.MouseEnter += new System.EventHandler(this.panel_ACD_MouseEnter);
            this.pB_ACD.MouseLeave += new System.EventHandler(this.panel_ACD_MouseLeave);
            // 
            // lbl_ACD
            // 
            this.lbl_ACD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_ACD.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.lbl_ACD, "lbl_ACD");
            this.lbl_ACD.Name = "lbl_ACD";
            this.lbl_ACD.Click += new System.EventHandler(this.Row_Click);
            this.lbl_ACD.MouseEnter += new System.EventHandler(this.panel_ACD_MouseEnter);
            this.lbl_ACD.MouseLeave += new System.EventHandler(this.panel_ACD_MouseLeave);
            // 
            // panel_BLF
            // 
            this.panel_BLF.Controls.Add(this.pB_BLF);
            this.panel_BLF.Controls.Add(this.lbl_BLF);
            this.panel_BLF.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_BLF, "panel_BLF");
            this.panel_BLF.Name = "panel_BLF";
            this.panel_BLF.Click += new System.EventHandler(this.Row_Click);
            this.panel_BLF.MouseEnter += new System.EventHandler(this.panel_BLF_MouseEnter);
            this.panel_BLF.MouseLeave += new System.EventHandler(this.panel_BLF_MouseLeave);
            // 
            // pB_BLF
            // 
            this.pB_BLF.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.DockMenuBLF;
            resources.ApplyResources(this.pB_BLF, "pB_BLF");
            this.pB_BLF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_BLF.Name = "pB_BLF";
            this.pB_BLF.TabStop = false;
            this.pB_BLF.Click += new System.EventHandler(this.Row_Click);
            this.pB_BLF.MouseEnter += new System.EventHandler(this.panel_BLF_MouseEnter);
            this.pB_BLF.MouseLeave += new System.EventHandler(this.panel_BLF_MouseLeave);
            // 
            // lbl_BLF
            // 
            this.lbl_BLF.AutoEllipsis = true;
            this.lbl_BLF.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_BLF.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.lbl_BLF, "lbl_BLF");
            this.lbl_BLF.Name = "lbl_BLF";
            this.lbl_BLF.Click += new System.EventHandler(this.Row_Click);
            this.lbl_BLF.MouseEnter += new System.EventHandler(this.panel_BLF_MouseEnter);
            this.lbl_BLF.MouseLeave += new System.EventHandler(this.panel_BLF_MouseLeave);
            // 
            // panel_Logout
            // 
            this.panel_Logout.Controls.Add(this.pB_Logout);
            this.panel_Logout.Controls.Add(this.lbl_Logout);
            this.panel_Logout.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_Logout, "panel_Logout");
            this.panel_Logout.Name = "panel_Logout";
            this.panel_Logout.Click += new System.EventHandler(this.Row_Click);
            this.panel_Logout.MouseEnter += new System.EventHandler(this.panel_Logout_MouseEnter);
            this.panel_Logout.MouseLeave += new System.EventHandler(this.panel_Logout_MouseLeave);
            // 
            // pB_Logout
            // 
            this.pB_Logout.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.DockMenuLogout;
            resources.ApplyResources(this.pB_Logout, "pB_Logout");
            this.pB_Logout.Name = "pB_Logout";
            this.pB_Logout.TabStop = false;
            this.pB_Logout.Click += new System.EventHandler(this.Row_Click);
            this.pB_Logout.MouseEnter += new System.EventHandler(this.panel_Logout_MouseEnter);
            this.pB_Logout.MouseLeave += new System.EventHandler(this.panel_Logout_MouseLeave);
            // 
            // lbl_Logout
            // 
            this.lbl_Logout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.lbl_Logout, "lbl_Logout");
            this.lbl_Logout.Name = "lbl_Logout";
            this.lbl_Logout.Click += new System.EventHandler(this.Row_Click);
            this.lbl_Logout.MouseEnter += new System.EventHandler(this.panel_Logout_MouseEnter);
            this.lbl_Logout.MouseLeave += new System.EventHandler(this.panel_Logout_MouseLeave);
            // 
            // panel_Line03
            // 
            resources.ApplyResources(this.panel_Line03, "panel_Line03");
            this.panel_Line03.BackColor = System.Drawing.Color.Black;
            this.panel_Line03.Name = "panel_Line03";
            // 
            // panel_CRM
            // 
            this.panel_CRM.Controls.Add(this.pB_CRM);
            this.panel_CRM.Controls.Add(this.lbl_CRM);
            this.panel_CRM.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.panel_CRM, "panel_CRM");
            this.panel_CRM.Name = "panel_CRM";
            this.panel_CRM.Click += new System.EventHandler(this.Row_Click);
            this.panel_CRM.MouseEnter += new System.EventHandler(this.panel_CRM_MouseEnter);
            this.panel_CRM.MouseLeave += new System.EventHandler(this.panel_CRM_MouseLeave);
            // 
            // pB_CRM
            // 
            this.pB_CRM.BackgroundImage = global::RainbowDockDesktopApp.Properties.Resources.DockMenuCRM;
            resources.ApplyResources(this.pB_CRM, "pB_CRM");
            this.pB_CRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pB_CRM.Name = "pB_CRM";
            this.pB_CRM.TabStop = false;
            this.pB_CRM.Click += new System.EventHandler(this.Row_Click);
            this.pB_CRM.MouseEnter += new System.EventHandler(this.panel_CRM_MouseEnter);
            this.pB_CRM.MouseLeave += new System.EventHandler(this.panel_CRM_MouseLeave);
            // 
            // lbl_CRM
            // 
            this.lbl_CRM.AutoEllipsis = true;
            this.lbl_CRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbl_CRM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            resources.ApplyResources(this.lbl_CRM, "lbl_CRM");
            this.lbl_CRM.Name = "lbl_CRM";
            this.lbl_CRM.Click += new System.EventHandler(this.Row_Click);
            this.lbl_CRM.MouseEnter += new System.EventHandler(this.panel_CRM_MouseEnter);
            this.lbl_CRM.MouseLeave += new System.EventHandler(this.panel_CRM_MouseLeave);
            // 
            // ContextMenuCustom_Main_Menu_UC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tLP_Main);
            resources.ApplyResources(this, "$this");
            this.Name = "ContextMenuCustom_Main_Menu_UC";
            this.tLP_Main.ResumeLayout(false);
            this.tLP_Main.PerformLayout();
            this.panel_ACD.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_ACD)).EndInit();
            this.panel_BLF.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_BLF)).EndInit();
            this.panel_Logout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_Logout)).EndInit();
            this.panel_CRM.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pB_CRM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tLP_Main;
        private System.Windows.Forms.Panel panel_Line01;
        private System.Windows.Forms.Panel panel_ACD;
        private System.Windows.Forms.PictureBox pB_ACD;
        private System.Windows.Forms.Label lbl_ACD;
        private System.Windows.Forms.Panel panel_BLF;
        private System.Windows.Forms.PictureBox pB_BLF;
        private System.Windows.Forms.Label lbl_BLF;
        private System.Windows.Forms.Panel panel_Logout;
        private System.Windows.Forms.PictureBox pB_Logout;
        private System.Windows.Forms.Label lbl_Logout;
        private System.Windows.Forms.Panel panel_Line02;
        private System.Windows.Forms.Panel panel_CRM;
        private System.Windows.Forms.PictureBox pB_CRM;
        private System.Windows.Forms.Label lbl_CRM;
        private System.Windows.Forms.Panel panel_Line03;
    }
}
