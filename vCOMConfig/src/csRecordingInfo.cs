/*
 * Serializable record of one call's recording state: status, paused, recording, stopped-once and
 * discarded flags, an auto-resume interval, and the call's id, device, direction, CLI and DDI. It
 * is plain data with public fields and no behaviour beyond the constructor.
 */
using System;

namespace vCOMConfig
{
    [Serializable]
    public class csRecordingInfo
    {
        public RECORDING_STATUS callstatus = RECORDING_STATUS.STARTED;
        public string CallID = string.Empty;
        public string Device = string.Empty;
        public int AutoResumeInterval = 20;
        public bool IsPaused = false;
        public bool IsRecording = false;
        public bool IsStopppedOnce = false;
        public string RefCallID = string.Empty;
        public string CallDirection = "I";
        public string CLI = string.Empty;
        public string DDI = string.Empty;
        public bool IsCalldiscarded = false;

        /// <summary>
        /// Copies every argument into its field, so the initial values above, such as 20 for
        /// AutoResumeInterval and "I" for CallDirection, are always replaced by the arguments.
        /// </summary>
        public csRecordingInfo(RECORDING_STATUS status, string callid, string ext, int ResumeInterval, bool ispaused, bool isrecording, bool isstoppped, string refid, string direction, string cli, string ddi, bool isDiscarded)
        {
            callstatus = status;
            Device = ext;
            CallID = callid;
            AutoResumeInterval = ResumeInterval;
            IsPaused = ispaused;
            IsRecording = isrecording;
            IsStopppedOnce = isstoppped;
            RefCallID = refid;
            CallDirection = direction;
            CLI = cli;
            DDI = ddi;
            IsCalldiscarded = isDiscarded;
        }
    }
}
