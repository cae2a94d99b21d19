/*
 * Shows one colleague as a tickable row when setting up the presence panel: an icon, the extension
 * number and the display name. LoadUser fills the labels and sets the starting tick from a copy of
 * the saved user settings, looked up by the user's ID within the given group. After that, a click
 * on the icon, on either label or on the control background flips isUserSelected and swaps the
 * icon. The toggle changes only this control's field and image, so whatever stores the choice has
 * to read isUserSelected afterwards.
 */
using JsonMessagesRainbow;
using LogApp;
using RainbowDockDesktopApp.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public class UControl_User_ManageContacts : UserControl
    {
        /// <summary>
        /// Current tick state for this row; it starts false, is set by LoadUser, then flips on
        /// every click.
        /// </summary>
        public Boolean isUserSelected = false;

        private Cell Cell_User = new Cell();
        public  UsersEntity bLFUser;
        private BLFGroupEntity bLFGroup = null;

        private IContainer components = null;
        private Label lbl_Img;
        private Label lbl_ExtName;
        private Label lbl_ExtNo;

        public UControl_User_ManageContacts()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Must run before the row is used, since bLFGroup stays null until here. If _BLFUser or
        /// _BLFGroup is null, the exception is logged and the labels and fields may be left only
        /// partly filled.
        /// </summary>
        public void LoadUser(UsersEntity _BLFUser, BLFGroupEntity _BLFGroup, Cell _cell)
        {
            try
            {
                bLFUser = _BLFUser;
                bLFGroup = _BLFGroup;
                Cell_User = _cell;
                lbl_ExtName.Text = _BLFUser.DisplayName;

                var Extension_Abbrv = Constants_BLF.Get_Ext_Abbrv();
                // Label reads as the extension abbreviation, a space, then the PBX number.
                lbl_ExtNo.Text = Extension_Abbrv + " " + _BLFUser.phonePbx;

                var CopiedSettings = FormMain.controller.BLFTab_Controller.GetCopy_UserSettings();

                // The lookup is keyed by both the user ID and the group ID, so the same person
                // shown under two groups gets a separate tick state for each.
                this.isUserSelected = BLF_HelperMethods.isSelected_User(CopiedSettings, bLFUser.UserId, bLFGroup.BLFGroupId);
                SetUser(this.isUserSelected);
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        public void SetUser(Boolean isSelected)
        {
            try
            {
                if (isSelected)
                {
                    lbl_Img.Image = Resources.BLF_Available;
                }
                else
                {
                    lbl_Img.Image = Resources.BLF_NotSelected;
                }
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
        }
        /// <summary>
        /// Wired to the icon, both labels and the control itself, so a click anywhere on the row
        /// toggles the selection.
        /// </summary>
        private void lbl_Img_Click(object sender, EventArgs e)
        {
            try
            {
                this.isUserSelected = !this.isUserSelected;
                SetUser(this.isUserSelected);
            }
            catch (Exception exp)
            {
                Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION);
            }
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
            this.lbl_Img = new Label();
            this.lbl_ExtName = new Label();
            this.lbl_ExtNo = new Label();
            this.SuspendLayout();
            // 
            // lbl_Img
            // 
            this.lbl_Img.Cursor = Cursors.Hand;
            this.lbl_Img.Image = Resources.BLF_Available;
            this.lbl_Img.Location = new Point(0, 3);
            this.lbl_Img.Margin = new Padding(0);
            this.lbl_Img.Name = "lbl_Img";
            this.lbl_Img.Size = new Size(34, 34);
            this.lbl_Img.TabIndex = 7;
            this.lbl_Img.Click += new EventHandler(this.lbl_Img_Click);
            // 
            // lbl_ExtName
            // 
            this.lbl_ExtName.AutoEllipsis = true;
            this.lbl_ExtName.Cursor = Cursors.Hand;
            this.lbl_ExtName.Font = new Font("Open Sans Semibold", 11F, FontStyle.Bold, GraphicsUnit.Pixel, ((byte)(0)));
            this.lbl_ExtName.Location = new Point(33, 22);
            this.lbl_ExtName.Margin = new Padding(0);
            this.lbl_ExtName.Name = "lbl_ExtName";
            this.lbl_ExtName.Size = new Size(85, 15);
            this.lbl_ExtName.TabIndex = 5;
            this.lbl_ExtName.Text = "lbl_ExtName";
            this.lbl_ExtName.Click += new EventHandler(this.lbl_Img_Click);
            // 
            // lbl_ExtNo
            // 
            this.lbl_ExtNo.AutoSize = true;
            this.lbl_ExtNo.Cursor = Cursors.Hand;
            this.lbl_ExtNo.Location = new Point(33, 4);
            this.lbl_ExtNo.Margin = new Padding(0);
            this.lbl_ExtNo.Name = "lbl_ExtNo";
            this.lbl_ExtNo.Size = new Size(56, 15);
            this.lbl_ExtNo.TabIndex = 4;
            this.lbl_ExtNo.Text = "lbl_ExtNo";
            this.lbl_ExtNo.Click += new EventHandler(this.lbl_Img_Click);
            // 
            // UControl_User_ManageContacts
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lbl_Img);
            this.Controls.Add(this.lbl_ExtName);
            this.Controls.Add(this.lbl_ExtNo);
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Open Sans", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Name = "UControl_User_ManageContacts";
            this.Size = new Size(120, 40);
            this.Click += new EventHandler(this.lbl_Img_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
