/*
 * Watches for a login response from the ACD server. Start_vACD_LoginResponceWait records the start
 * time and runs a thread that wakes every 2 seconds. Once 20 seconds have passed without a stop,
 * that thread calls ProcessAfterLoginComplition(false) on the ACD controller. The thread keeps
 * running afterwards, so the call repeats on each 2-second tick until Stop_vACD_LoginResponceWait
 * or a new Start changes the thread ID.
 */
using LogApp;
using System;
using System.Linq;
using System.Threading;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class TimerThreads_ACD
    {
        #region LoginResponceWaitTimer
        private ACDTabController controller_ACD;
        /// <summary>
        /// Generation number checked by the wait thread; 0 means no wait is active.
        /// </summary>
        private long vACD_LoginResponceWait_ThreadID = 0;
        private Thread thread_vACD_LoginResponceWait = null;
        //Login Wait Variables
        private DateTime LoginResponceWait_Time = DateTime.Now;

        public TimerThreads_ACD(ACDTabController _controller_ACD)
        {
            try
            {
                this.controller_ACD = _controller_ACD;
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }
        public void Start_vACD_LoginResponceWait()
        {
            try
            {
                // Stopping first retires any earlier wait thread before the new ID is set.
                Stop_vACD_LoginResponceWait();
                vACD_LoginResponceWait_ThreadID = DateTime.Now.Ticks;
                thread_vACD_LoginResponceWait = new Thread(new ParameterizedThreadStart(vACD_Connection_Handler));
                thread_vACD_LoginResponceWait.Start(vACD_LoginResponceWait_ThreadID);
                // The start time is set after Start, and the thread's first check comes only after
                // its 2-second sleep.
                LoginResponceWait_Time = DateTime.Now;
            }
            catch (Exception exp)
            {
                Log4Net.WriteException(exp);
            }
        }
        /// <summary>
        /// Only clears the ID; the thread notices on its next wake, up to 2 seconds later, and
        /// exits.
        /// </summary>
        public void Stop_vACD_LoginResponceWait()
        {
            try
            {
                vACD_LoginResponceWait_ThreadID = 0;
            }
            catch (Exception) { Log4Net.WriteLog(" Exception Ignored", LogType.FILE); }
        }
        private void vACD_Connection_Handler(object obj)
        {
            try
            {
                long vACD_LoginResponceWait_ThreadID_Temp = (long)obj;
                while (vACD_LoginResponceWait_ThreadID_Temp == vACD_LoginResponceWait_ThreadID)
                {
                    try
                    {
                        Thread.Sleep(2000);

                        // Checked again after the sleep, so a wait that was stopped during it does
                        // not report a failed login.
                        if (vACD_LoginResponceWait_ThreadID_Temp == vACD_LoginResponceWait_ThreadID)
                        {
                            if (DateTime.Now.Subtract(LoginResponceWait_Time).TotalSeconds >= 20)
                            {
                                Log4Net.WriteLog("LoginResponce from vACD server not received since 20 sec.", LogType.FILE);
                                controller_ACD.ProcessAfterLoginComplition(false);
                            }
                        }
                    }
                    catch (Exception exp) { Log4Net.WriteException(exp); }
                }
            }
            catch (Exception exp) { Log4Net.WriteException(exp); }
        }
        #endregion LoginResponceWaitTimer
    }
}
