/*
 * Pop-up list of unavailability reasons for the current agent. Fill_AbsenseReasons reads the
 * reasons from the controller's current settings, builds one ContextMenuCustom_Reason row per
 * entry in a flow panel and ticks the row matching the agent's current reason. It then resizes the
 * panel and the control to fit the rows. Each row's hide event is forwarded through this control's
 * own ContextMenuCustom_Hide, so the owner subscribes once here rather than to every row.
 */
using JsonMessages;
using JsonMessagesRainbow;
using LogApp;
using Rainbow;
using Rainbow.SimpleJSON;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Collections.Specialized.BitVector32;

namespace RainbowDockDesktopApp.Tab_ACD.ACD_OtherClasses
{
    public partial class ContextMenuCustom_UnavailabilityReasons : UserControl
    {
        /// <summary>
        /// Empty default handler so forwarding a row's hide request works with no subscriber.
        /// </summary>
        public event EventHandler ContextMenuCustom_Hide = (e, a) => { };

        public ContextMenuCustom_UnavailabilityReasons()
        {
            try
            {
                InitializeComponent();
                
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }

        /// <summary>
        /// Clears the panel first, so each call rebuilds the rows from scratch instead of stacking
        /// old ones. A null reason list is treated as empty.
        /// </summary>
        public void Fill_AbsenseReasons()
        {
            try
            {
                string CurrentAgentReason = FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.UnAvailibilityReason;

                ArrayList AbsenseReasons = FormMain.controller.ACDTab_Controller.Current_ACD_Settings.AbsenseReasons;

                if (AbsenseReasons == null)
                {
                    AbsenseReasons = new ArrayList();
                }
                int lbl_UnavailabilityReason_Height = 17;
                List<Control> controlList = new List<Control>();
                RandomClasses.GenericMethod.ClearAndDispose(fLP_Main.Controls);
                foreach (var record in AbsenseReasons)
                {
                    // Each entry is cast to string; a non-string entry throws, and since rows are
                    // only added after the loop the panel is left empty.
                    ContextMenuCustom_Reason contextMenuCustom_Reason = new ContextMenuCustom_Reason((string)record);
                    contextMenuCustom_Reason.ContextMenuCustom_Hide += Hide_This;             
                    contextMenuCustom_Reason.lbl_Selected.Visible = false;
                    // The tick needs a non-blank current reason that matches exactly, case
                    // included; duplicate entries equal to it are all ticked.
                    if (!string.IsNullOrWhiteSpace(CurrentAgentReason) && CurrentAgentReason == ((string)record))
                    {
                        contextMenuCustom_Reason.lbl_Selected.Visible = true;
                    }
                    controlList.Add(contextMenuCustom_Reason);
                    lbl_UnavailabilityReason_Height = contextMenuCustom_Reason.Height;
                }
                fLP_Main.Controls.AddRange(controlList.ToArray());

                // Last row's height times the number of reasons, plus 50. Three rows of 17 give
                // 101; no reasons give 50, since 17 times zero is 0.
                int fLP_Main_Height = (lbl_UnavailabilityReason_Height * AbsenseReasons.Count) + 50;

                fLP_Main.Height = fLP_Main_Height;

                this.Height = fLP_Main_Height;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }
        /// <summary>
        /// Passes the clicked row as sender, unchanged, so listeners can tell which row asked to
        /// close.
        /// </summary>
        private void Hide_This(object sender, EventArgs e)
        {
            try
            {
                ContextMenuCustom_Hide(sender, e);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
        }
    }
}
