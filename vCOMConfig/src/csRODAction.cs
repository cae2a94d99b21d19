/*
 * Serializable payload naming a recording action for one call on one device, together with the
 * call's reference id, direction, CLI, DDI and call code. Utility's BinaryFormatter helpers can
 * turn it into bytes and back.
 */
using System;

namespace vCOMConfig
{
    [Serializable]
    public class csRODAction
    {
        public ROD_ACTIONS action = ROD_ACTIONS.PAUSE;
        public string CallID = string.Empty;
        public string Device = string.Empty;
        public bool RecordCall = false;
        public bool PauseCall = false;
        public string RefCallID = string.Empty;
        public string CallDirection = "I";
        public string CLI = string.Empty;
        public string DDI = string.Empty;
        public string CallCode = string.Empty;

        /// <summary>
        /// Assigns every field from its argument, so the initializers above are always replaced; a
        /// null argument stays null.
        /// </summary>
        public csRODAction(ROD_ACTIONS raction, string callid, string ext, bool record, bool pause,string refid,string direction,string cli,string ddi,string code)
        {
            action = raction;
            Device = ext;
            CallID = callid;
            RecordCall = record;
            PauseCall = pause;
            RefCallID = refid;
            CallDirection = direction;
            CLI = cli;
            DDI = ddi;
            CallCode = code;
        }
    }
}
