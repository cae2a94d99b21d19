/*
 * Lays out the colleagues of one group as user tiles in a two-column table and routes presence
 * changes to the matching tile. LoadGroup takes a cell list from Constants_BLF sized for the user
 * count, grows the table and the control by a pixel amount, adds rows for the extra pairs of
 * users, and then LoadUsers puts one tile into each user's cell. Set_UserPresence and
 * ReSet_UserPresence find tiles by the contact's ID or by its login email compared with the tile
 * user's username.
 */
using JsonMessagesRainbow;
using LogApp;
using Rainbow.Model;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Tab_BLF
{
    public partial class UControl_Group : UserControl
    {
        /// <summary>
        /// This group is kept so that every user tile receives it in LoadUser.
        /// </summary>
        private BLFGroupEntity bLFGroup;

        /// <summary>
        /// The cells are indexed by the user's position in the group. The list therefore needs at
        /// least as many entries as there are users, or LoadUsers throws and stops adding tiles.
        /// </summary>
        private List<Cell> Cells_All = new List<Cell>();

        public UControl_Group()
        {
            try
            {
                InitializeComponent();

                this.AllowDrop = true;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region Methods

        #region Public


        public void LoadGroup(BLFGroupEntity _BLFGroup)
        {
            try
            {
                Log4Net.WriteLog("1 - LoadGroup ", LogType.DEBUG);

                Cells_All = Constants_BLF.Get_Cells(_BLFGroup.BLFGroupUsers.Count);

                bLFGroup = _BLFGroup;

                this.lbl_Title.Text = Constants_BLF.Get_GroupName(_BLFGroup.BLFGroupName);

                int z = Constants_BLF.Get_IncrementinSize_Px(_BLFGroup.BLFGroupUsers.Count);
                // The table and the whole control grow by the same z, so the gap below the table
                // stays the same.
                tLP_Users.Height = tLP_Users.Height + z;
                this.Height = this.Height + z;

                // The table needs users divided by two, rounded up, rows. The designer provides
                // one row, so the loop adds Count minus 1 equal-percentage rows. For example, 5
                // users give Count 3 and two added rows.
                int Count = Constants_BLF.Get_Division_RoundUP(_BLFGroup.BLFGroupUsers.Count, 2);

                if (Count > 1)
                {
                    for (int i = 1; i < Count; i++)
                    {
                        tLP_Users.RowCount = tLP_Users.RowCount + 1;
                        tLP_Users.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                    }
                }

                Log4Net.WriteLog("2 - LoadGroup ", LogType.DEBUG);
                LoadUsers(_BLFGroup.BLFGroupUsers);
                Log4Net.WriteLog("3 - LoadGroup ", LogType.DEBUG);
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
                Log4Net.WriteLog("1 - LoadUsers ", LogType.DEBUG);
                foreach (var item in _BLFUsers)
                {
                    // IndexOf returns the first match, so an entry listed twice would get the
                    // first cell both times.
                    int i = _BLFUsers.IndexOf(item);
                    var cell = Cells_All[i];
                    // The cell is marked as occupied before the tile takes it.
                    cell.isEmpty = false;
                    UControl_User UCUser = new UControl_User();
                    UCUser.Anchor = AnchorStyles.None;
                    UCUser.LoadUser(item, bLFGroup, cell);
                    tLP_Users.Controls.Add(UCUser, cell.column, cell.row);
                    UCUser.Anchor = AnchorStyles.None;
                }
                Log4Net.WriteLog("3 - LoadUsers ", LogType.DEBUG);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void Set_UserPresence(Presence _presence, Contact _contact)
        {
            try
            {
                // The cast expects every child of the table to be a user tile.
                foreach (UControl_User item in tLP_Users.Controls)
                {
                    // Every tile whose user matches by ID or by email is updated, so the same
                    // person listed twice is updated in both places. A null contact throws and is
                    // only logged.
                    if (_contact.Id == item.bLFUser.id || _contact.LoginEmail == item.bLFUser.Username)
                    {
                        item.SetUser_WRT_Presence(_presence);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        public void ReSet_UserPresence(Contact _contact)
        {
            try
            {
                foreach (UControl_User item in tLP_Users.Controls)
                {
                    if (_contact.Id == item.bLFUser.id || _contact.LoginEmail == item.bLFUser.Username)
                    {
                        // This uses the same matching rule as Set_UserPresence and returns the
                        // matched tiles to their state without presence.
                        item.ReSetUser_WRT_Presence();
                    }
                }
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
