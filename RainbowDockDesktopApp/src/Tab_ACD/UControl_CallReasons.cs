/*
 * Lets the agent pick a main and a sub outcome for a call from the ACD settings, writes each
 * choice into the shared ACDTabController.CurrentCall_SetOutcomeInfo, and later normalises and
 * sends that request. Each list contains a placeholder entry found by matching its title to the
 * static PH texts, and its position is kept in the NeglectingIndex fields, so choosing it counts
 * as "no reason". Set_PH_CallReason_MultiLingual must run before Fill_comboBox_ReasonforCall,
 * because the placeholder lookup compares titles with whatever the statics hold at that moment.
 * Every method logs exceptions instead of throwing them.
 */
using LogApp;
using System;
using System.Linq;
using System.Windows.Forms;
using RainbowDockDesktopApp.Lang_Files;
using System.Collections.ObjectModel;
using JsonMessages;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public partial class UControl_CallReasons : UserControl
    {
        #region Constructor
        /// <summary>
        /// Constructor UControl_CallReasons
        /// </summary>
        public UControl_CallReasons()
        {
            // A failure in InitializeComponent is logged and not rethrown, so construction always
            // returns.
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }
        #endregion


        #region Methods

        /// <summary>
        /// Returns an empty string when the resource lookup throws, so callers get "" rather than
        /// an exception.
        /// </summary>
        private static string GetStr_UControl_CallReasons_Resource(string StringName)
        {
            var _value = string.Empty;

            try
            {
                var _Lang_File = new ResourceFilesHelper();
                _value = _Lang_File.GetString_Resource_MultiLingual(StringName);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }

            return _value;
        }

        /// <summary>
        /// The texts are static, so this one call relabels every instance and replaces the Designer
        /// defaults; a failed lookup leaves that text empty.
        /// </summary>
        public static void Set_PH_CallReason_MultiLingual()
        {
            try
            {
                PH_PrimaryCallReason = GetStr_UControl_CallReasons_Resource("UControl_CallReasons_PH_PrimaryCallReason");
                PH_SecondaryCallReason = GetStr_UControl_CallReasons_Resource("UControl_CallReasons_PH_SubCallReason");

                No_PrimaryCallReason = GetStr_UControl_CallReasons_Resource("UControl_CallReasons_PH_NoPrimaryReason");
                No_SubCallReason = GetStr_UControl_CallReasons_Resource("UControl_CallReasons_PH_NoSubReason");
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        public void Fill_comboBox_ReasonforCall()
        {
            try
            {
                // Reset to -1 before the lookup so that, if no placeholder is found, only "nothing
                // selected" counts as no reason.
                NeglectingIndex_Primary = -1;
                NeglectingIndex_Secondary = -1;

                comboBox_CallReasons_Primary.DataSource = null;
                SettingsACD _ACD_Settings = FormMain.controller.ACDTab_Controller.Current_ACD_Settings;

                BindingSourcePrimary.DataSource = _ACD_Settings.PrimaryOutComes;
                comboBox_CallReasons_Primary.DataSource = BindingSourcePrimary.DataSource;
                Get_NeglectingIndex_Primary(_ACD_Settings.PrimaryOutComes);

                comboBox_CallReasons_Secondary.DataSource = null;

                // Marks an outcome as pending for this call; SendvACD_ReasonforCall clears it
                // again.
                ACDTabController.CurrentCallReason_IsSend = true;
                // Starts on the placeholder. If it is already selected at index 0, no event fires
                // and PrimaryOutcome keeps the placeholder title, which the send method then
                // treats as no reason.
                comboBox_CallReasons_Primary.SelectedIndex = NeglectingIndex_Primary;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }

        }

        #endregion

        #region Event delegates

        private void comboBox_ReasonforCall_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any real entry rebuilds the sub list; the placeholder clears it.
                if (comboBox_CallReasons_Primary.SelectedIndex != NeglectingIndex_Primary)
                {
                    csPrimaryOutcomeData _CurrentItem = (csPrimaryOutcomeData)comboBox_CallReasons_Primary.SelectedItem;
                    // Rebinding the sub list raises its own SelectedIndexChanged, so the sub
                    // handler runs before this method finishes.
                    BindingSourceSecondary.DataSource = _CurrentItem.SecondaryOutComes;
                    comboBox_CallReasons_Secondary.DataSource = BindingSourceSecondary.DataSource;
                    Get_NeglectingIndex_Secondary(_CurrentItem.SecondaryOutComes);

                    comboBox_CallReasons_Secondary.SelectedIndex = NeglectingIndex_Secondary;

                    ACDTabController.CurrentCall_SetOutcomeInfo.PrimaryOutcome = comboBox_CallReasons_Primary.Text;
                    // A new main reason always discards an earlier sub reason, whatever the sub
                    // handler wrote while the list was rebound.
                    ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome = No_SubCallReason;
                }
                else
                {
                    comboBox_CallReasons_Secondary.DataSource = null;
                    ACDTabController.CurrentCall_SetOutcomeInfo.PrimaryOutcome = No_PrimaryCallReason;
                    ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome = No_SubCallReason;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        private void comboBox_SubReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Same placeholder test as for the main list, using the index found for the sub
                // list now shown.
                if (comboBox_CallReasons_Secondary.SelectedIndex != NeglectingIndex_Secondary)
                {
                    ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome = comboBox_CallReasons_Secondary.Text;
                }
                else
                {
                    ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome = No_SubCallReason;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        private void Get_NeglectingIndex_Primary(Collection<csPrimaryOutcomeData> PrimaryOutcomes)
        {
            try
            {
                // Takes the first entry with a matching title, so duplicates are ignored. Example:
                // titles ["Primary reason for call? ", "Sales"] give index 0. With no match, [0]
                // throws, the exception is logged and the index keeps its earlier value.
                csPrimaryOutcomeData _PrimaryOutcomeData = PrimaryOutcomes.Where(q => q.Title == UControl_CallReasons.PH_PrimaryCallReason).ToList()[0];
                NeglectingIndex_Primary = PrimaryOutcomes.IndexOf(_PrimaryOutcomeData);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        private void Get_NeglectingIndex_Secondary(Collection<csSecondaryOutcomeData> SecondaryOutcomes)
        {
            try
            {
                // With no match, NeglectingIndex_Secondary stays -1, so only "nothing selected"
                // counts as no reason.
                NeglectingIndex_Secondary = -1;
                csSecondaryOutcomeData _SecondaryOutcomeData = SecondaryOutcomes.Where(q => q.Title == UControl_CallReasons.PH_SecondaryCallReason).ToList()[0];
                NeglectingIndex_Secondary = SecondaryOutcomes.IndexOf(_SecondaryOutcomeData);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        #endregion

        #region Send SET_OUTCOME

        /// <summary>
        /// Run when the call's outcome is due. It normalises the stored choices, sends them, and
        /// always resets the shared request.
        /// </summary>
        public void SendvACD_ReasonforCall()
        {
            try
            {
                var _PrimaryCallReason = ACDTabController.CurrentCall_SetOutcomeInfo.PrimaryOutcome;
                var _SubCallReason = ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome;

                // A missing or placeholder main reason also forces the sub reason to "no reason",
                // so a sub reason is never sent without a main one.
                if (string.IsNullOrWhiteSpace(_PrimaryCallReason) || _PrimaryCallReason.Equals(PH_PrimaryCallReason))
                {
                    _PrimaryCallReason = No_PrimaryCallReason;
                    _SubCallReason = No_SubCallReason;
                }
                if (string.IsNullOrWhiteSpace(_SubCallReason) || _SubCallReason.Equals(PH_SecondaryCallReason))
                {
                    _SubCallReason = No_SubCallReason;
                }

                ACDTabController.CurrentCall_SetOutcomeInfo.PrimaryOutcome = _PrimaryCallReason;
                ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome = _SubCallReason;

                // Empty only when No_PrimaryCallReason was loaded as "" from a failed resource
                // lookup; in that case nothing is sent for an unselected call.
                if (_PrimaryCallReason != string.Empty)
                {
                    // The end time is stamped when the outcome is sent, not when the call ended.
                    ACDTabController.CurrentCall_SetOutcomeInfo.EndTime = DateTime.Now;
                    FormMain.controller.ACDTab_Controller.SendvACD_SET_OUTCOME(FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.AgentExtension,
                                                                                FormMain.controller.ACDTab_Controller.Current_ACD_AgentStatus.Name,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.StartTime,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.EndTime,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.CLI,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.DDI,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.PrimaryOutcome,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.SecondaryOutcome,
                                                                                ACDTabController.CurrentCall_SetOutcomeInfo.DBCallID);
                }

                // Runs whether or not anything was sent, so the next call starts from a fresh,
                // empty request.
                ACDTabController.CurrentCallReason_IsSend = false;
                ACDTabController.CurrentCall_SetOutcomeInfo = new csSetOutcomeRequest();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FATAL);
            }
        }

        #endregion


    }
}
