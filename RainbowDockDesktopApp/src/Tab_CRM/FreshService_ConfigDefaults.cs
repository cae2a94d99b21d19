/*
 * Lists the call states for helpdesk pop-ups, the labels of the pages a pop-up can open, and enums
 * naming settings drop-downs and their choices.
 */
namespace RainbowDockDesktopApp.Tab_CRM
{
    /// <summary>
    /// Numbered from zero in declaration order, DIALLING 0 through OFFHOOK 7, so inserting or
    /// reordering members changes the number of every later one.
    /// </summary>
    public enum CallState
    {
        DIALLING,
        RINGING,
        CONNECTED,
        HANGUP,
        FAILED,
        INVALID_NUMBER,
        CALLING,
        OFFHOOK
    }
    public static class CRM_UrlType
    {
        public const string Contact = "Contact";
        public const string LogCall = "Log Call";
        public const string SendEmail = "Send Email";
        /// <summary>
        /// The text is "New Contact", not "Add New Contact", so compare against the constant rather
        /// than a hand-typed label.
        /// </summary>
        public const string AddNewContact = "New Contact";
        public const string Blank = "Blank";

        public const string Task = "Task";
        public const string NewTask = "New Task";
        public const string NewTicket = "New Ticket";
    }

    public enum DropdownName
    {
        MiniTask_CallStatus,
        DisplayForm_Type,
        DisplayForm_CallStatus,
        DisplayForm_Multiple,
        DisplayOnHangup_Type,
        DisplayOnHangup_Multiple,
    }
    public enum DropdownValues
    {
        CallStatus_Ringing,
        CallStatus_Connected,
        CallStatus_Hangup,
        Form_Contact,
        Form_LogCall,
        Form_NewTicket,
        FormOpen_Single,
        FormOpen_Multiple,
    }
}
