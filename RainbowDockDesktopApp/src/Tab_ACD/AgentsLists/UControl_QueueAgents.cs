/*
 * Shows one queue's agents as a stack of UControl_AgentInfo rows under the queue name, or a "no
 * agent" label when none qualify. Apply_QueueInfo builds everything from scratch: it filters the
 * agents to the queue, records how many passed, sorts them by name, sizes the control and adds the
 * rows. Set_Queue_AgentsInfo reuses the queue and mode stored by Apply_QueueInfo, so it must come
 * after it. It refreshes rows in place, unless logged-out agents are hidden and the number of
 * visible agents has changed, in which case it rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using JsonMessages;

using RainbowDockDesktopApp.RandomClasses;

namespace RainbowDockDesktopApp.Tab_ACD.AgentsLists
{
    public partial class UControl_QueueAgents : UserControl
    {
        /// <summary>
        /// Number of agents that passed the filter at the last build; a fresh count is compared
        /// against it to decide on a rebuild.
        /// </summary>
        int agentList_Filtered_Count = 0;
        /// <summary>
        /// When true, updates only refresh rows and never rebuild them.
        /// </summary>
        bool DisplayLoggedoutAgents = false;

        /// <summary>
        /// Stored so that updates and rebuilds can reuse the queue's GroupNumber and Name.
        /// </summary>
        private csAgentGroupInfo QueueInfo;

        public UControl_QueueAgents()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        public void Apply_QueueInfo(csAgentGroupInfo queue_Info, List<csAgentStateMini> agentList_Mini, bool DisplayLoggedout)
        {
            try
            {
                DisplayLoggedoutAgents = DisplayLoggedout;

                QueueInfo = queue_Info;

                lbl_Queue.Text = queue_Info.Name;

                List<csAgentStateMini> agentList_Filtered = Filter_Queue_AgentsList(queue_Info.GroupNumber, agentList_Mini, DisplayLoggedout)
                                                            .OrderBy(o => o.Name).ToList();

                GenericMethod.ClearAndDispose(fLP_Agents.Controls);

                List<Control> List_UControl_Agents = new List<Control>();

                foreach (csAgentStateMini agent in agentList_Filtered)
                {
                    UControl_AgentInfo UControl_AgentInfo = new UControl_AgentInfo();
                    // The extension also goes in Tag; Set_Queue_AgentsInfo reads it to match each
                    // row to its agent.
                    UControl_AgentInfo.Name = agent.Ext;
                    UControl_AgentInfo.Tag = agent.Ext;
                    UControl_AgentInfo.Apply_AgentInfo(agent, queue_Info);
                    UControl_AgentInfo.Dock = DockStyle.Top;

                    List_UControl_Agents.Add(UControl_AgentInfo);

                    LogApp.Log4Net.WriteLog("AgentList: Adding Control - Queue: " + queue_Info.Name + ". Agent.Name: " + agent.Name + ". Agent.Ext: " + agent.Ext, LogApp.LogType.DEBUG);
                }

                int AgentCount = agentList_Filtered.Count;
                SetSize(AgentCount);

                fLP_Agents.Controls.AddRange(List_UControl_Agents.ToArray());
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        public void Set_Queue_AgentsInfo(List<csAgentStateMini> agentList_Mini)
        {
            try
            {
                if(ResetGUI_OnLogoutChange(agentList_Mini))
                {
                    // DisplayLoggedoutAgents = false, and the number of logged in agents of this queue has changed.
                    // Re-initialize all the controls instead of updating them.
                    Apply_QueueInfo(QueueInfo, agentList_Mini, DisplayLoggedoutAgents);
                    return;
                }
                // Apply_QueueInfo adds only UControl_AgentInfo rows, so the cast below holds. Rows
                // are only refreshed here; agents without a row are not added.
                foreach (Control cotrol in fLP_Agents.Controls)
                {
                    UControl_AgentInfo UControl_AgentInfo = (UControl_AgentInfo)cotrol;

                    string Ext = UControl_AgentInfo.Tag.ToString();

                    // If several entries share one extension, the first is used; a row with no
                    // entry keeps its last state.
                    List<csAgentStateMini> agentList = agentList_Mini.Where(agent => agent.Ext == Ext).ToList();
                    if (agentList != null && agentList.Count > 0)
                    {
                        csAgentStateMini agent = agentList[0];

                        UControl_AgentInfo.Set_AgentState(agent);
                    }
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }


        /// <summary>
        /// With DisplayLoggedout, keeps every agent in group queueNum; otherwise keeps only those
        /// whose membership there is available and whose State is not 0. Also stores the count in
        /// agentList_Filtered_Count. Any exception yields an empty list, which shows the "no agent"
        /// label.
        /// </summary>
        private List<csAgentStateMini> Filter_Queue_AgentsList(string queueNum, List<csAgentStateMini> agentList_Mini, bool DisplayLoggedout)
        {
            List<csAgentStateMini> agents_final = new List<csAgentStateMini>();
            try
            {
                List<csAgentStateMini> agents = new List<csAgentStateMini>();


                if (DisplayLoggedout)
                {
                    agents = agentList_Mini.Where(agent => agent.Groups.Any(x => x.Group == queueNum)).ToList();
                }
                else // false = only display available agents that are logged in
                {
                    agents = agentList_Mini.Where(agent => agent.Groups.Any(x => x.Group == queueNum && x.IsAvailable == true && agent.State != 0)).ToList();
                }

                agentList_Filtered_Count = agents.Count;

                if (agents != null && agents.Count > 0)
                {
                    agents_final = agents;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return agents_final;
        }

        /// <summary>
        /// Example: 3 rows were built, one agent logs out, the fresh count is 2, so true is
        /// returned and the caller rebuilds. Always false when logged-out agents are shown, and
        /// false on exception.
        /// </summary>
        private bool ResetGUI_OnLogoutChange(List<csAgentStateMini> agentList_Now)
        {
            bool isResetControl = false;
            try
            {
                string queueNum = QueueInfo.GroupNumber;

                if (DisplayLoggedoutAgents)
                {
                    isResetControl = false;
                    return isResetControl;
                }

                List<csAgentStateMini> agents = new List<csAgentStateMini>();

                // Must stay identical to the hiding condition in Filter_Queue_AgentsList, or the
                // two counts would measure different sets.
                agents = agentList_Now.Where(agent => agent.Groups.Any(x => x.Group == queueNum && x.IsAvailable == true && agent.State != 0)).ToList();

                // agentList_Filtered_Count : previous amount
                // agents.Count             : now
                if (agents.Count != agentList_Filtered_Count)
                {
                    isResetControl = true;

                    LogApp.Log4Net.WriteLog("AgentList: Reloading Queue: [ " + QueueInfo.Name + " ]. " +
                                            "DisplayLoggedout [ False ] and " +
                                            "Previous agentList_Filtered_Count != Current agentList_Filtered_Count " +
                                            "[ " + agentList_Filtered_Count + " != " + agents.Count + " ].", LogApp.LogType.DEBUG);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
            return isResetControl;
        }

        /// <summary>
        /// Each row is 40 px, and 40 px more holds the queue name: 3 agents give a 120 px panel and
        /// a 160 px control. With no agents the height is the "no agent" label's height plus 40,
        /// which is 56 px with the designer's 16 px label.
        /// </summary>
        private void SetSize(int AgentCount)
        {
            try
            {
                if (AgentCount > 0)
                {
                    int heightNow = AgentCount * 40;

                    fLP_Agents.Height = heightNow;
                    this.Height = heightNow + 40;

                    Show_NoAgent(false);
                }
                else
                {
                    this.Height = lbl_NoAgent.Height + 40;

                    Show_NoAgent(true);
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }

        private void Show_NoAgent(bool isShow)
        {
            try
            {
                if (isShow)
                {
                    fLP_Agents.Visible = false;

                    System.Drawing.Point Location = fLP_Agents.Location;
                    // The label takes the panel's place raised by 5 px, landing at (0, 30) with
                    // the designer's panel at (0, 35).
                    Location.Y = Location.Y - 5;
                    lbl_NoAgent.Location = Location;
                    lbl_NoAgent.Visible = true;
                }
                else
                {
                    lbl_NoAgent.Visible = false;
                    fLP_Agents.Visible = true;
                }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.ERROR);
            }
        }
    }
}
