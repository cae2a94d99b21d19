/*
 * Builds a dialog that lists colleague groups as selectable group panels and turns the user's
 * choices into one settings call. LoadGroups removes the current user from each group, makes a
 * panel for each group that had members, and stacks the panels in the scroll area. Apply reads
 * those same panels back, gathers the selected group IDs and their selected users, hands both
 * lists to the BLF tab controller, and then closes. SetSizeAndLocation has an event-handler
 * signature so it can be hooked to an event and sized against the main window.
 */
using JsonMessagesRainbow;
using LogApp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public partial class ManageContacts_DialogForm : Form
    {
        public ManageContacts_DialogForm()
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

        #region Methods

        #region Public

        public void LoadGroups(List<BLFGroupEntity> _BLFGroups, int CurrentUserID)
        {
            try
            {
                List<Control> Groups = new List<Control>();

                foreach (var item in _BLFGroups)
                {
                    if (item.BLFGroupUsers.Count > 0)
                    {

                        // The filter runs after the count check, so a group whose only member is
                        // the current user still gets a panel with no users. The new list is
                        // assigned to the caller's entity, so the caller's group objects also lose
                        // the current user.
                        item.BLFGroupUsers = item.BLFGroupUsers.Where(x => x.UserId != CurrentUserID).ToList();

                        UControl_Group_ManageContacts UCGroup = new UControl_Group_ManageContacts();
                        UCGroup.LoadGroup(item);
                        UCGroup.Dock = DockStyle.Top;

                        Groups.Add(UCGroup);
                    }
                    else
                    {
                        // Groups with no users get no panel and are only logged.
                        Log4Net.WriteLog("", LogType.ERROR);
                    }
                }
                // Top-docked controls are laid out from the last one in the collection, so the
                // first one added ends up lowest. Reversing the list puts the first group of
                // _BLFGroups at the top.
                Groups.Reverse();
                panel_BLF_Groups.Controls.AddRange(Groups.ToArray());
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }

        }
        #endregion

        #endregion


        #region Events

        #region ManageBLFDialogForm

        private void btn_Close_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        private void btn_Apply_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> GroupIDs = new List<int>();
                List<SelectedBLFUsers> SelectedUsers = new List<SelectedBLFUsers>();

                // The loop cast expects every child of the panel to be a group panel. Any other
                // control throws, the exception is logged, and the dialog stays open.
                foreach (UControl_Group_ManageContacts item in panel_BLF_Groups.Controls)
                {

                    if (item.isGroupSelected == true)
                    {
                        GroupIDs.Add(item.bLFGroup.BLFGroupId);

                        var users = item.GetSelectedUsers_OfGroup();
                        // A selected group with no ticked users still adds its ID. Users are only
                        // taken from selected groups.
                        if (users.Count > 0)
                        {
                            SelectedUsers.AddRange(users);
                        }
                    }

                }

                FormMain.controller.BLFTab_Controller.ApplySettings_SelectedBLFUsers(GroupIDs, SelectedUsers);
                // The dialog closes only after the settings call returns. If that call throws, the
                // catch logs the exception and the dialog stays open.
                Close();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void SetSizeAndLocation(object sender, EventArgs e)
        {
            try
            {
                // The dialog is made 60 pixels shorter than the main form and then centred on its
                // parent. For example, an 800-pixel main form gives a 740-pixel dialog.
                this.Height = FormMain.controller.formMain.Height - 60;
                CenterToParent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        #endregion
        #endregion
    }
}
