/*
 * Builds one contact group's panel in a busy-lamp view: a title checkbox above a two-column grid
 * holding one user control per group member, and it later reports which members are ticked.
 * LoadGroup must be called once after construction. It grows the grid and the panel to fit the
 * member count, sets the title and the saved group selection, and then fills the grid cells in
 * list order through LoadUsers. Ticking the title pushes the same state to every user control, and
 * GetSelectedUsers_OfGroup reads those controls back into selection records.
 */
using JsonMessagesRainbow;
using LogApp;
using RainbowDockDesktopApp.Tab_ACD;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public class UControl_Group_ManageContacts : UserControl
    {
        public BLFGroupEntity bLFGroup;
        public bool isGroupSelected = false;

        /// <summary>
        /// Cell slots for the grid; LoadUsers indexes this list by the user's position, so it must
        /// hold at least one cell per group user.
        /// </summary>
        private List<Cell> Cells_All = new List<Cell>();
        private IContainer components = null;
        public TableLayoutPanel tLP_Users;
        private Panel panel_Title;
        private CheckBox cBox_Title;

        /// <summary>
        /// Errors from building the designer controls are logged rather than thrown, so the panel
        /// can still be created.
        /// </summary>
        public UControl_Group_ManageContacts()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void LoadGroup(BLFGroupEntity _BLFGroup)
        {
            try 
            {
                // Replaces the initial empty cell list with one sized from the group's user count.
                Cells_All = Constants_BLF.Get_Cells(_BLFGroup.BLFGroupUsers.Count);

                bLFGroup = _BLFGroup;
                cBox_Title.Text = Constants_BLF.Get_GroupName(_BLFGroup.BLFGroupName);

                int increaseHeight = Constants_BLF.Get_IncrementinSize_Px(_BLFGroup.BLFGroupUsers.Count);
                // The grid and the panel grow by the same amount, so the grid keeps its place
                // below the title bar.
                tLP_Users.Height = tLP_Users.Height + increaseHeight;
                this.Height += increaseHeight;

                //rest of the rows increase
                int extraRowCount = Constants_BLF.Get_Division_RoundUP(_BLFGroup.BLFGroupUsers.Count, 2);
                // The designer creates one row, so the loop adds extraRowCount - 1 rows; for
                // example, an extraRowCount of 3 adds two rows for three in total, and a value of
                // 1 or less leaves the single row.
                if (extraRowCount > 1)
                {
                    // increase row count.
                    for (int i = 1; i < extraRowCount; i++)
                    {
                        tLP_Users.RowCount += 1;
                        tLP_Users.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                    }
                }

                UserSettings userSettings_copy = FormMain.controller.BLFTab_Controller.GetCopy_UserSettings();
                isGroupSelected = BLF_HelperMethods.isSelected_Group(userSettings_copy, bLFGroup.BLFGroupId);
                // This runs before LoadUsers, so if it raises CheckedChanged the grid is still
                // empty and no user control is touched; each user instead gets its own state in
                // LoadUser.
                cBox_Title.Checked = isGroupSelected;
                LoadUsers(_BLFGroup.BLFGroupUsers);
            } 
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void LoadUsers(List<UsersEntity> _BLFUsers)
        {
            try 
            {
                foreach (UsersEntity u in _BLFUsers)
                {
                    // The user's position in the list picks its cell, so user n goes to
                    // Cells_All[n].
                    int index = _BLFUsers.IndexOf(u);
                    Cell currentCell = Cells_All[index];
                    currentCell.isEmpty = false;

                    UControl_User_ManageContacts c_User = new UControl_User_ManageContacts();
                    c_User.Anchor = AnchorStyles.None;

                    c_User.LoadUser(u, bLFGroup, currentCell);
                    tLP_Users.Controls.Add(c_User, currentCell.column, currentCell.row);
                    c_User.Anchor = AnchorStyles.None;
                }
            } 
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }        
        }

        private void cBox_Title_CheckedChanged(object sender, EventArgs e)
        {
            try 
            {
                isGroupSelected = cBox_Title.Checked;
                // Every control in the grid is cast to the user control type; any other control
                // would throw here, and the exception is caught and logged.
                foreach (UControl_User_ManageContacts ctr in tLP_Users.Controls)
                {
                    ctr.isUserSelected = isGroupSelected;
                    ctr.SetUser(isGroupSelected);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Returns an empty list when no user is ticked. If an exception is raised partway, it
        /// returns only the records collected so far.
        /// </summary>
        public List<SelectedBLFUsers> GetSelectedUsers_OfGroup()
        {
            List<SelectedBLFUsers> selectedBLFUser_list = new List<SelectedBLFUsers>();
            try
            {
                UserSettings userSettings_copy = FormMain.controller.BLFTab_Controller.GetCopy_UserSettings();
                foreach (UControl_User_ManageContacts ctr in tLP_Users.Controls)
                {
                    if (ctr.isUserSelected == true)
                    {
                        SelectedBLFUsers sbu = new SelectedBLFUsers();
                        // Every record carries the current user's id from a fresh settings copy,
                        // together with this group's id and the ticked member's id.
                        sbu.userId = userSettings_copy.UserId;
                        sbu.selectedBLFGroupId = bLFGroup.BLFGroupId;
                        sbu.selectedBLFUserId = ctr.bLFUser.UserId;
                        selectedBLFUser_list.Add(sbu);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return selectedBLFUser_list;
        }

        private void Set_GroupName(string GName)
        {
            try
            {
                string Name = GName;
                // Both sides are lowered, so the comparison ignores case and "UNASSIGNED" also
                // matches. A null GName throws here, and the exception is caught and logged.
                if ("Unassigned".ToLower() == Name.ToLower())
                {
                    Name = Constants_BLF.GetStr_UControl_BLF_Resource("UControl_BLF_Group_Unassigned");
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region Auto-generated code.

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

        private void InitializeComponent()
        {
            this.tLP_Users = new System.Windows.Forms.TableLayoutPanel();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.cBox_Title = new System.Windows.Forms.CheckBox();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLP_Users
            // 
            this.tLP_Users.ColumnCount = 2;
            this.tLP_Users.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLP_Users.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tLP_Users.Location = new System.Drawing.Point(10, 35);
            this.tLP_Users.Name = "tLP_Users";
            this.tLP_Users.RowCount = 1;
            this.tLP_Users.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLP_Users.Size = new System.Drawing.Size(260, 45);
            this.tLP_Users.TabIndex = 4;
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(220)))), ((int)(((byte)(221)))));
            this.panel_Title.Controls.Add(this.cBox_Title);
            this.panel_Title.Location = new System.Drawing.Point(5, 8);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(270, 20);
            this.panel_Title.TabIndex = 3;
            // 
            // cBox_Title
            // 
            this.cBox_Title.AutoSize = true;
            this.cBox_Title.Font = new System.Drawing.Font("Open Sans", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cBox_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(94)))), ((int)(((byte)(94)))), ((int)(((byte)(94)))));
            this.cBox_Title.Location = new System.Drawing.Point(7, 0);
            this.cBox_Title.Margin = new System.Windows.Forms.Padding(0);
            this.cBox_Title.Name = "cBox_Title";
            this.cBox_Title.Size = new System.Drawing.Size(57, 21);
            this.cBox_Title.TabIndex = 1;
            this.cBox_Title.Text = "Sales";
            this.cBox_Title.UseVisualStyleBackColor = true;
            this.cBox_Title.CheckedChanged += new System.EventHandler(this.cBox_Title_CheckedChanged);
            // 
            // UControl_Group_ManageContacts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tLP_Users);
            this.Controls.Add(this.panel_Title);
            this.Font = new System.Drawing.Font("Open Sans", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "UControl_Group_ManageContacts";
            this.Size = new System.Drawing.Size(280, 85);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
