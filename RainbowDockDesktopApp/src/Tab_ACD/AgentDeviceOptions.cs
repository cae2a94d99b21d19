/*
 * Pairs an option ID with its display text; ToString returns the text, so a list or combo box
 * holding these objects shows DeviceOption while the code keeps the ID.
 */
using LogApp;
using System;

namespace RainbowDockDesktopApp.Tab_ACD
{
    public class AgentDeviceOptions
    {
        public String OptionID = "-1";
        public String DeviceOption = "-1";

        public AgentDeviceOptions(String _OptionID, String _DeviceOption)
        {
            try
            {
                this.OptionID = _OptionID;
                this.DeviceOption = _DeviceOption;
            }
            catch (Exception exp) { Log4Net.WriteLog(exp.ToString(), LogType.EXCEPTION); }
        }
        public override string ToString()
        {
            return this.DeviceOption;
        }
    }
}
