//-----------------------------------------------------------------
//  Description: CallForward Status Info
//-----------------------------------------------------------------
namespace JsonMessagesRainbow
{
    using System;

    /// <summary>
    /// CallForwardStatus - User Profile parameter which is available in Admin UI.
    /// </summary>
    [Serializable]
    public class CallForwardStatus
    {
        /// <summary>
        /// All three flags start false and PhoneNumber starts null; the type enforces no link
        /// between them, so Activated can be true with no number set.
        /// </summary>
        public CallForwardStatus() { }

        public bool Available { get; set; }
        public bool Activated { get; set; }
        public bool VoiceMail { get; set; }
        public string PhoneNumber { get; set; }

    }
}
