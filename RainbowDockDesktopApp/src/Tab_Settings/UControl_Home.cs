/*
 * Shows the home tab: a banner image, a welcome label and an info label whose layout and text come
 * from the control's resources. SetWelome_Name rewrites the welcome label as a localized prefix
 * followed by the given name.
 */
using System;
using System.Windows.Forms;
using LogApp;
using RainbowDockDesktopApp.Lang_Files;

namespace RainbowDockDesktopApp.Tab_Settings
{
    public class UControl_Home : System.Windows.Forms.UserControl
    {
        System.ComponentModel.IContainer components = null;
        public string LoggenInUser = string.Empty;
        private Label lbl_HomeBanner_Img;
        public Label lbl_Welcome;
        private Label lbl_Info;

        /// <summary>
        /// A failure while building the controls is logged instead of thrown, which can leave some
        /// labels null.
        /// </summary>
        public UControl_Home()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// Example: with a prefix of "Welcome" and Name "Sam", the label reads "Welcome Sam"; if
        /// the lookup fails the prefix is empty and the label reads " Sam".
        /// </summary>
        public void SetWelome_Name(string Name)
        {
            try
            {
                string welcomeStr = GetStr_UControl_Home_Resource("UControl_Home_Welcome") + " ";
                this.lbl_Welcome.Text = welcomeStr + Name;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
        }

        /// <summary>
        /// Returns the string from ResourceFilesHelper's multilingual lookup, or an empty string
        /// when that lookup throws.
        /// </summary>
        private static string GetStr_UControl_Home_Resource(string StringName)
        {
            string nStr = string.Empty;
            try
            {
                ResourceFilesHelper _ResourceFilesHelper = new ResourceFilesHelper();
                nStr = _ResourceFilesHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.normal);
            }
            return nStr;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UControl_Home));
            this.lbl_Welcome = new System.Windows.Forms.Label();
            this.lbl_HomeBanner_Img = new System.Windows.Forms.Label();
            this.lbl_Info = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_Welcome
            // 
            resources.ApplyResources(this.lbl_Welcome, "lbl_Welcome");
            this.lbl_Welcome.AutoEllipsis = true;
            this.lbl_Welcome.ForeColor = System.Drawing.Color.FromArgb(27, 133, 224);
            this.lbl_Welcome.Name = "lbl_Welcome";
            // 
            // lbl_HomeBanner_Img
            // 
            resources.ApplyResources(this.lbl_HomeBanner_Img, "lbl_HomeBanner_Img");
            this.lbl_HomeBanner_Img.Image = global::RainbowDockDesktopApp.Properties.Resources.HomeBanner;
            this.lbl_HomeBanner_Img.Name = "lbl_HomeBanner_Img";
            // 
            // lbl_Info
            // 
            resources.ApplyResources(this.lbl_Info, "lbl_Info");
            this.lbl_Info.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.lbl_Info.ForeColor = System.Drawing.Color.FromArgb(94, 94, 94);
            this.lbl_Info.Name = "lbl_Info";
            // 
            // UControl_Home
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.Controls.Add(this.lbl_Info);
            this.Controls.Add(this.lbl_Welcome);
            this.Controls.Add(this.lbl_HomeBanner_Img);
            this.Name = "UControl_Home";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
