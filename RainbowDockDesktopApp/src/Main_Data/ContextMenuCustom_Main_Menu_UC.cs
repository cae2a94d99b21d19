/*
 * Builds a seven-row popup menu from the designer layout, then collapses the BLF row and its
 * divider so only the ACD, CRM and Logout rows show. Each row is a panel holding a picture box and
 * a label, and all three controls share one click handler and the row's hover handlers, so the
 * whole row behaves as one target. A click hands the choice to the shared controller, then raises
 * ContextMenuCustom_Hide so the parent can close the popup. Every handler catches and logs its own
 * exceptions, so a failure never reaches the message loop.
 */
using LogApp;
using RainbowDockDesktopApp.RandomClasses;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RainbowDockDesktopApp.Main_Data
{
    /// <summary>
    /// Summary description for ContextMenuCustom_Main_Menu_UC.
    /// </summary>
    public partial class ContextMenuCustom_Main_Menu_UC : SuperContextMenu.PopedCotainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ContextMenuCustom_Main_Menu_UC()
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                // If the layout fails to build, the exception skips HideAppsRows and is logged,
                // leaving a partly built control.
                InitializeComponent();
                // Must run after InitializeComponent, because it indexes row styles that the
                // resources apply.
                HideAppsRows();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Hide the apps rows and resize the menu
        /// </summary>
        private void HideAppsRows()
        {
            // Hide App side
            try
            {
                // hide line
                panel_Line02.Visible = false;
                // hide rows
                tLP_Main.RowStyles[2].Height = 0f;
                // Rows 2 and 3 hold panel_BLF and panel_Line02. Setting their heights to zero
                // collapses them without removing the controls. If the table has fewer than four
                // row styles, the indexer throws and the catch logs it; the divider is already
                // hidden by then.
                tLP_Main.RowStyles[3].Height = 0f;
                // resize this
                this.Height = 138;
            }
            catch (Exception ex)
            {
                // The height is fixed rather than computed, so it must be changed by hand whenever
                // row heights or visible rows change.
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region Events

        /// <summary>
        /// Event at menu's end to set hide in parent
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = delegate { };

        #endregion Events

        #region Methods

        /// <summary>
        /// Emit event on this container for row selection in the popup
        /// </summary>
        private void Hide_This()
        {
            try
            {
                // The event starts with an empty delegate, so raising it without subscribers never
                // hits a null reference.
                ContextMenuCustom_Hide(this, new EventArgs());
            }
            catch (Exception ex)
            {
                // Exceptions thrown by subscribers stop here, so the caller's action is never
                // reported as failed.
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion Methods

        #region Events handles

        /// <summary>
        /// One content of a row has been clicked and I send this event
        /// </summary>
        private void Row_Click(object sender, EventArgs e)
        {
            try
            {
                // The sender may be the panel, its picture box or its label, so each row matches
                // all three. An unmatched sender does nothing and leaves the menu open.
                if (sender == panel_ACD || sender == pB_ACD || sender == lbl_ACD)
                {
                    // The tab is shown before the menu is hidden. If ShowTab_UserControl throws,
                    // Hide_This is skipped and the menu stays open.
                    FormMain.controller.ShowTab_UserControl(Tabs.ACD);
                    Hide_This();
                }
                else if (sender == panel_BLF || sender == pB_BLF || sender == lbl_BLF)
                {
                    FormMain.controller.ShowTab_UserControl(Tabs.BLF);
                    Hide_This();
                }
                else if (sender == panel_CRM || sender == pB_CRM || sender == lbl_CRM)
                {
                    FormMain.controller.ShowTab_UserControl(Tabs.CRM);
                    Hide_This();
                }
                else if (sender == panel_Logout || sender == pB_Logout || sender == lbl_Logout)
                {
                    // Logout runs before the hide event, so subscribers are notified only after
                    // Logout_App returns.
                    FormMain.controller.formMain.Logout_App(true);
                    Hide_This();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #region Form events

        #region ACD

        /// <summary>
        /// The mouse enter inside this control
        /// </summary>
        private void panel_ACD_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                // The label and picture box share this handler. Moving from the panel onto a child
                // fires the panel's MouseLeave, then this MouseEnter, so the highlight comes back.
                panel_ACD.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The mouse leave this control
        /// </summary>
        private void panel_ACD_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                // White matches the control's own background, so leaving a row makes it blend in
                // again.
                panel_ACD.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion ACD

        #region BLF

        /// <summary>
        /// The mouse enter inside this control
        /// </summary>
        private void panel_BLF_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_BLF.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The mouse leave this control
        /// </summary>
        private void panel_BLF_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_BLF.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion BLF

        #region CRM

        /// <summary>
        /// The mouse enter inside this control
        /// </summary>
        private void panel_CRM_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_CRM.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The mouse leave this control
        /// </summary>
        private void panel_CRM_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_CRM.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        #endregion CRM

        #region Close

        /// <summary>
        /// The mouse enter inside this control
        /// </summary>
        private void panel_Logout_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                panel_Logout.BackColor = SelectedColor;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The mouse leave this control
        /// </summary>
        private void panel_Logout_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                panel_Logout.BackColor = Color.White;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The field initializer runs before the constructor body, so the hover colour is set
        /// before any handler can fire. This near-white grey is shared by all four rows.
        /// </summary>
        private Color SelectedColor = Color.FromArgb(245, 245, 245);

        #endregion Close

        #endregion Form events

        #endregion Events handles
    }
}
