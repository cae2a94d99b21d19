/*
 * Maps fixed key names to localized text for the app's screens. Each constant's value is identical
 * to its own name and is the exact entry name looked up in the embedded lang_ resource sets, so
 * screens pass a constant rather than a literal. GetStr_FromResources hands the key to a fresh
 * ResourceFilesHelper, which picks the resource set from the language held in
 * FormMain.controller.mainSettings at the moment of the call. No text is cached here, so a
 * language change applies to the next lookup. Exceptions go to the Log4Net error log instead of
 * reaching the calling screen.
 */
namespace RainbowDockDesktopApp.Lang_Files
{
    /// <summary>
    /// Holds only constants and one static method, with no instance or shared state. Callers need
    /// FormMain.controller and its mainSettings to exist before the first lookup; otherwise the
    /// helper logs the failure and the text comes back empty.
    /// </summary>
    public static class ResourceStrings
    {
        /// <summary>
        /// The value, not the identifier, is what gets matched against the resource entry, and
        /// ResourceManager compares names case-sensitively by default. Renaming an identifier is
        /// harmless. Editing a value without renaming the entry in every lang_ file makes that
        /// lookup miss. Because these are const, other assemblies that reference them keep the old
        /// value until they are rebuilt.
        /// </summary>
        public const string MsgStr001 = "MsgStr001";

        public const string MsgStr002 = "MsgStr002";

        public const string MsgStr003 = "MsgStr003";

        public const string MsgStr004 = "MsgStr004";

        public const string MsgStr005 = "MsgStr005";

        public const string MsgStr006 = "MsgStr006";

        /// <summary>
        /// Each numbered key is a separate entry. Adding a number means adding both a constant here
        /// and an entry in every language file.
        /// </summary>
        public const string MsgStr007 = "MsgStr007";

        public const string MsgStr008 = "MsgStr008";

        public const string MsgStr009 = "MsgStr009";

        public const string MsgStr010 = "MsgStr010";

        public const string MsgStr011 = "MsgStr011";

        public const string MsgStr012 = "MsgStr012";

        public const string MsgStr013 = "MsgStr013";

        public const string MsgStr014 = "MsgStr014";

        public const string MsgStr015 = "MsgStr015";

        public const string MsgStr016 = "MsgStr016";

        public const string MsgStr017 = "MsgStr017";

        public const string MsgStr018 = "MsgStr018";

        public const string MsgStr019 = "MsgStr019";

        public const string MsgStr020 = "MsgStr020";

        public const string MsgStr021 = "MsgStr021";

        /// <summary>
        /// A _Title key and its numbered partner are looked up independently. MsgStr021 and
        /// MsgStr021_Title each need their own entry and translation, and a missing title does not
        /// fall back to the body text.
        /// </summary>
        public const string MsgStr021_Title = "MsgStr021_Title";

        public const string MsgStr022 = "MsgStr022";

        public const string MsgStr023_Title = "MsgStr023_Title";

        public const string MsgStr023 = "MsgStr023";

        public const string MsgStr024_Title = "MsgStr024_Title";

        public const string MsgStr024 = "MsgStr024";

        public const string MsgStr025 = "MsgStr025";

        /// <summary>
        /// Text fetched once and stored in a control does not follow a later change of
        /// Selected_Language unless the screen calls GetStr_FromResources again.
        /// </summary>
        public const string TabName_ACD = "TabName_ACD";

        public const string TabName_BLF = "TabName_BLF";

        public const string TabName_CRM = "TabName_CRM";

        /// <summary>
        /// These login keys are distinct from the settings and ACD login keys below, even where the
        /// wording may match. Each needs its own entry in every lang_ file.
        /// </summary>
        public const string UControl_LoginMain_PH_Username = "UControl_LoginMain_PH_Username";

        public const string UControl_LoginMain_PH_Password = "UControl_LoginMain_PH_Password";

        public const string UControl_Home_Welcome = "UControl_Home_Welcome";

        /// <summary>
        /// Heading and body are separate keys fetched by separate calls. A screen showing both
        /// makes two lookups, and each builds its own ResourceManager.
        /// </summary>
        public const string LicenseError001Heading = "LicenseError001Heading";

        public const string LicenseError001 = "LicenseError001";

        public const string LicenseError002Heading = "LicenseError002Heading";

        public const string LicenseError002 = "LicenseError002";

        public const string UControl_Settings_PH_Username = "UControl_Settings_PH_Username";

        public const string UControl_Settings_PH_Password = "UControl_Settings_PH_Password";

        public const string UControl_Settings_General = "UControl_Settings_General";

        /// <summary>
        /// Language option captions are themselves looked up in the currently selected language,
        /// not in their own. For any lookup to succeed, Selected_Language must be a culture name
        /// that CultureInfo accepts and that matches an embedded lang_ resource set; otherwise
        /// every call returns empty.
        /// </summary>
        public const string UControl_Settings_Lang_English = "UControl_Settings_Lang_English";

        public const string UControl_Settings_Lang_German = "UControl_Settings_Lang_German";

        public const string UControl_Settings_Lang_Spanish = "UControl_Settings_Lang_Spanish";

        public const string UControl_Settings_Lang_French = "UControl_Settings_Lang_French";

        public const string UControl_Settings_Agent = "UControl_Settings_Agent";


        /// <summary>
        /// Settings labels only; these keys carry text and hold no setting values.
        /// </summary>
        public const string UControl_Settings_EnableWallboard = "UControl_Settings_EnableWallboard";

        public const string UControl_Settings_ChangeRainbowPresence = "UControl_Settings_ChangeRainbowPresence";

        public const string UControl_Settings_ACDAutoLogin = "UControl_Settings_ACDAutoLogin";

        public const string UControl_Settings_EnableRecording = "UControl_Settings_EnableRecording";

        public const string UControl_Settings_EnablePauseResume = "UControl_Settings_EnablePauseResume";

        public const string UControl_Settings_PH_ACDServerAccount = "UControl_Settings_PH_ACDServerAccount";

        public const string UControl_Settings_DockMicrosoftTeams = "UControl_Settings_DockMicrosoftTeams";

        public const string UControl_Settings_UpdateAutomatically = "UControl_Settings_UpdateAutomatically";


        /// <summary>
        /// The spelling inside this value is part of the key. Every resource file must use it
        /// exactly as written here.
        /// </summary>
        public const string SetAvailibility_DialogForm_PH_comboBox_Availability = "SetAvailibility_DialogForm_PH_comboBox_Availability";




        /// <summary>
        /// Recording and availability labels come in separate Set, Go and plain forms. Each form is
        /// its own entry with no shared fallback.
        /// </summary>
        public const string UControl_ACD_CallRecording = "UControl_ACD_CallRecording";

        public const string UControl_ACD_PauseRecording = "UControl_ACD_PauseRecording";

        public const string UControl_ACD_ResumeRecording = "UControl_ACD_ResumeRecording";

        public const string UControl_ACD_SetAvailable = "UControl_ACD_SetAvailable";

        public const string UControl_ACD_SetUnavailable = "UControl_ACD_SetUnavailable";


        public const string UControl_ACD_GoAvailable = "UControl_ACD_GoAvailable";

        public const string UControl_ACD_GoUnavailable = "UControl_ACD_GoUnavailable";

        public const string UControl_ACD_Availability = "UControl_ACD_Availability";


        /// <summary>
        /// Placeholder and option keys for the ACD login screen, kept apart from the main login
        /// keys above.
        /// </summary>
        public const string UControl_ACD_Login_PH_AgentID = "UControl_ACD_Login_PH_AgentID";

        public const string UControl_ACD_Login_PH_Username = "UControl_ACD_Login_PH_Username";

        public const string UControl_ACD_Login_PH_Password = "UControl_ACD_Login_PH_Password";

        public const string UControl_ACD_Login_PH_PhysicalExtension = "UControl_ACD_Login_PH_PhysicalExtension";

        public const string UControl_ACD_Login_MyOfficePhone = "UControl_ACD_Login_MyOfficePhone";

        public const string UControl_ACD_Login_MyNomadicPhone = "UControl_ACD_Login_MyNomadicPhone";

        public const string UControl_ACD_Login_AnotherExtension = "UControl_ACD_Login_AnotherExtension";



        /// <summary>
        /// The NoPrimaryReason and NoSubReason keys are ordinary entries, looked up like any other.
        /// An empty or null result for them looks the same to the caller as a failed lookup.
        /// </summary>
        public const string UControl_CallReasons_PH_PrimaryCallReason = "UControl_CallReasons_PH_PrimaryCallReason";

        public const string UControl_CallReasons_PH_SecondaryCallReason = "UControl_CallReasons_PH_SecondaryCallReason";

        public const string UControl_CallReasons_PH_SubCallReason = "UControl_CallReasons_PH_SubCallReason";


        public const string UControl_CallReasons_PH_NoPrimaryReason = "UControl_CallReasons_PH_NoPrimaryReason";

        public const string UControl_CallReasons_PH_NoSubReason = "UControl_CallReasons_PH_NoSubReason";


        /// <summary>
        /// Each call status has its own key. Adding a status means adding a constant here and an
        /// entry in every lang_ file; otherwise its label comes back null or empty.
        /// </summary>
        public const string UControl_CallStatus_Loggedout = "UControl_CallStatus_Loggedout";

        public const string UControl_CallStatus_Unavailable = "UControl_CallStatus_Unavailable";

        public const string UControl_CallStatus_Available = "UControl_CallStatus_Available";

        public const string UControl_CallStatus_RingingIn_ACD = "UControl_CallStatus_RingingIn_ACD";

        public const string UControl_CallStatus_Connected_ACD = "UControl_CallStatus_Connected_ACD";

        public const string UControl_CallStatus_Wrap_up = "UControl_CallStatus_Wrap_up";

        public const string UControl_CallStatus_Preparation = "UControl_CallStatus_Preparation";

        public const string UControl_CallStatus_RingingIn_Private = "UControl_CallStatus_RingingIn_Private";

        public const string UControl_CallStatus_Connected_Private = "UControl_CallStatus_Connected_Private";

        public const string UControl_CallStatus_Off_Hook = "UControl_CallStatus_Off_Hook";

        public const string UControl_CallStatus_Held = "UControl_CallStatus_Held";

        public const string UControl_CallStatus_Ringing = "UControl_CallStatus_Ringing";

        public const string UControl_CallStatus_Connected = "UControl_CallStatus_Connected";

        public const string UControl_CallStatus_Occupied = "UControl_CallStatus_Occupied";

        public const string UControl_CallStatus_Duration = "UControl_CallStatus_Duration";


        /// <summary>
        /// Callback, Scheduled, Contact and Abandoned variants are separate keys. A missing variant
        /// is not replaced by the plain status text, such as UControl_CallStatus_Connected_ACD.
        /// </summary>
        public const string UControl_CallStatus_RingingIn_ACD_Callback = "UControl_CallStatus_RingingIn_ACD_Callback";

        public const string UControl_CallStatus_Connected_ACD_Callback = "UControl_CallStatus_Connected_ACD_Callback";

        public const string UControl_CallStatus_Held_Callback = "UControl_CallStatus_Held_Callback";

        public const string UControl_CallStatus_RingingOut_ACD_Scheduled = "UControl_CallStatus_RingingOut_ACD_Scheduled";

        public const string UControl_CallStatus_RingingOut_ACD_Contact = "UControl_CallStatus_RingingOut_ACD_Contact";

        public const string UControl_CallStatus_RingingOut_ACD_Abandoned = "UControl_CallStatus_RingingOut_ACD_Abandoned";

        public const string UControl_CallStatus_Connected_ACD_Scheduled = "UControl_CallStatus_Connected_ACD_Scheduled";

        public const string UControl_CallStatus_Connected_ACD_Contact = "UControl_CallStatus_Connected_ACD_Contact";

        public const string UControl_CallStatus_Connected_ACD_Abandoned = "UControl_CallStatus_Connected_ACD_Abandoned";

        public const string UControl_CallStatus_Held_Outbound = "UControl_CallStatus_Held_Outbound";


        /// <summary>
        /// Labels for the vBoard statistics; only caption text is fetched through these keys.
        /// </summary>
        public const string UControl_ACD_vBoard_Stats_CallsWaiting = "UControl_ACD_vBoard_Stats_CallsWaiting";

        public const string UControl_ACD_vBoard_Stats_CallsAbandoned = "UControl_ACD_vBoard_Stats_CallsAbandoned";

        public const string UControl_ACD_vBoard_Stats_LongestWaiting = "UControl_ACD_vBoard_Stats_LongestWaiting";

        public const string UControl_ACD_vBoard_Stats_ServiceLevel = "UControl_ACD_vBoard_Stats_ServiceLevel";

        public const string UControl_ACD_vBoard_Stats_AgentsLoggedIn = "UControl_ACD_vBoard_Stats_AgentsLoggedIn";

        public const string UControl_ACD_vBoard_Stats_AgentsAvailable = "UControl_ACD_vBoard_Stats_AgentsAvailable";

        public const string UControl_ACD_vBoard_Stats_AgentsBusy = "UControl_ACD_vBoard_Stats_AgentsBusy";



        /// <summary>
        /// RingingOut keys sit apart from the other call status keys, but the lookup treats every
        /// key the same way regardless of where it is declared.
        /// </summary>
        public const string UControl_CallStatus_RingingOut = "UControl_CallStatus_RingingOut";

        public const string UControl_CallStatus_RingingOut_Private = "UControl_CallStatus_RingingOut_Private";



        /// <summary>
        /// Keys for the BLF screen's search and message fields.
        /// </summary>
        public const string UControl_BLF_PH_Search = "UControl_BLF_PH_Search";

        public const string UControl_BLF_PH_Message = "UControl_BLF_PH_Message";


        public const string UControl_BLF_ToolTip_Accept = "UControl_BLF_ToolTip_Accept";

        public const string UControl_BLF_ToolTip_Reject = "UControl_BLF_ToolTip_Reject";

        /// <summary>
        /// As with other keys, the spelling in this value must match the resource entry exactly.
        /// </summary>
        public const string UControl_BLF_ToolTip_Hold_Retreive = "UControl_BLF_ToolTip_Hold_Retreive";

        public const string UControl_BLF_ToolTip_Transfer = "UControl_BLF_ToolTip_Transfer";



        /// <summary>
        /// Keys come in 001/002 pairs for each tool action. Each member of a pair is a separate
        /// entry.
        /// </summary>
        public const string UControl_BLF_UserTool_CallExt001 = "UControl_BLF_UserTool_CallExt001";

        public const string UControl_BLF_UserTool_CallExt002 = "UControl_BLF_UserTool_CallExt002";

        public const string UControl_BLF_UserTool_CallWork001 = "UControl_BLF_UserTool_CallWork001";

        public const string UControl_BLF_UserTool_CallWork002 = "UControl_BLF_UserTool_CallWork002";

        public const string UControl_BLF_UserTool_CallMobile001 = "UControl_BLF_UserTool_CallMobile001";

        public const string UControl_BLF_UserTool_CallMobile002 = "UControl_BLF_UserTool_CallMobile002";

        public const string UControl_BLF_UserTool_CallHome001 = "UControl_BLF_UserTool_CallHome001";

        public const string UControl_BLF_UserTool_CallHome002 = "UControl_BLF_UserTool_CallHome002";


        public const string UControl_BLF_UserTool_SendMsg001 = "UControl_BLF_UserTool_SendMsg001";

        public const string UControl_BLF_UserTool_SendMsg002 = "UControl_BLF_UserTool_SendMsg002";


        /// <summary>
        /// The Rainbow, BLF and CallSTATE families share words such as Available, Busy, Ringing,
        /// Connected and Held. Their keys are distinct, so each family's text can be translated
        /// differently, and every one needs its own entry.
        /// </summary>
        public const string UControl_BLF_RainbowStatus_Offline = "UControl_BLF_RainbowStatus_Offline";

        public const string UControl_BLF_RainbowStatus_Online = "UControl_BLF_RainbowStatus_Online";

        public const string UControl_BLF_RainbowStatus_Away = "UControl_BLF_RainbowStatus_Away";

        public const string UControl_BLF_RainbowStatus_Dnd = "UControl_BLF_RainbowStatus_Dnd";

        public const string UControl_BLF_RainbowStatus_Busy = "UControl_BLF_RainbowStatus_Busy";



        /// <summary>
        /// Includes an Unknown key, so an unknown state still has a translatable label of its own.
        /// </summary>
        public const string UControl_BLF_BLFStatus_Unknown = "UControl_BLF_BLFStatus_Unknown";

        public const string UControl_BLF_BLFStatus_Available = "UControl_BLF_BLFStatus_Available";

        public const string UControl_BLF_BLFStatus_BusyOnPhone = "UControl_BLF_BLFStatus_BusyOnPhone";

        public const string UControl_BLF_BLFStatus_BusyOnRainbowClient = "UControl_BLF_BLFStatus_BusyOnRainbowClient";



        /// <summary>
        /// The casing of CallSTATE is part of each value and must match the resource entries
        /// exactly.
        /// </summary>
        public const string UControl_BLF_CallSTATE_Idle = "UControl_BLF_CallSTATE_Idle";

        public const string UControl_BLF_CallSTATE_Calling = "UControl_BLF_CallSTATE_Calling";

        public const string UControl_BLF_CallSTATE_Ringing = "UControl_BLF_CallSTATE_Ringing";

        public const string UControl_BLF_CallSTATE_Connected = "UControl_BLF_CallSTATE_Connected";

        public const string UControl_BLF_CallSTATE_Held = "UControl_BLF_CallSTATE_Held";



        /// <summary>
        /// Labels shared by the BLF list for its unassigned group and its extension marker.
        /// </summary>
        public const string UControl_BLF_Group_Unassigned = "UControl_BLF_Group_Unassigned";

        public const string UControl_BLF_Ext = "UControl_BLF_Ext";





        /// <summary>
        /// CRM configuration labels, looked up one key per call like all the others.
        /// </summary>
        public const string UControl_CRM_Configure = "UControl_CRM_Configure";

        public const string UControl_CRM_DisplayOptions = "UControl_CRM_DisplayOptions";

        public const string UControl_CRM_PopOutboundCalls = "UControl_CRM_PopOutboundCalls";

        public const string UControl_CRM_PopInboundCalls = "UControl_CRM_PopInboundCalls";

        public const string UControl_CRM_DisplayMethods = "UControl_CRM_DisplayMethods";

        public const string UControl_CRM_DisplayInMiniTaskWindow = "UControl_CRM_DisplayInMiniTaskWindow";

        public const string UControl_CRM_WhenConnected = "UControl_CRM_WhenConnected";

        public const string UControl_CRM_WhenRinging = "UControl_CRM_WhenRinging";

        public const string UControl_CRM_DisplayThisForm = "UControl_CRM_DisplayThisForm";

        public const string UControl_CRM_Contact = "UControl_CRM_Contact";

        public const string UControl_CRM_LogCall = "UControl_CRM_LogCall";

        public const string UControl_CRM_SendEmail = "UControl_CRM_SendEmail";

        public const string UControl_CRM_Task = "UControl_CRM_Task";

        public const string UControl_CRM_None = "UControl_CRM_None";

        public const string UControl_CRM_NewContact = "UControl_CRM_NewContact";

        public const string UControl_CRM_NewTask = "UControl_CRM_NewTask";

        public const string UControl_CRM_MultipleWindow = "UControl_CRM_MultipleWindow";

        public const string UControl_CRM_SameWindow = "UControl_CRM_SameWindow";

        public const string UControl_CRM_DisplayFormOnHangup = "UControl_CRM_DisplayFormOnHangup";

        public const string UControl_CRM_LookupMasks = "UControl_CRM_LookupMasks";

        /// <summary>
        /// Last key. New keys go in this class as const fields whose value equals the entry name in
        /// every lang_ resource set.
        /// </summary>
        public const string UControl_CRM_NewTicket = "UControl_CRM_NewTicket";

        /// <summary>
        /// Returns the text for StringName in the selected language. The result is empty when
        /// anything throws, including a null StringName, which makes ResourceManager.GetString
        /// throw inside the helper. The result is null when the resource set loads but has no entry
        /// of that name, because ResourceManager.GetString returns null for an unknown name.
        /// Callers that format or measure the text should allow for both.
        /// </summary>
        public static string GetStr_FromResources(string StringName)
        {
            // Starting from empty means a failure before assignment yields an empty string, not
            // null.
            string StrVal = string.Empty;
            try
            {
                // The helper holds no state, so a new one per call costs little. Each call still
                // builds a fresh ResourceManager inside it.
                ResourceFilesHelper resourceFilesHelper = new ResourceFilesHelper();
                // The helper catches and logs its own exceptions, so this call returns empty on
                // failure instead of throwing.
                StrVal = resourceFilesHelper.GetString_Resource_MultiLingual(StringName);
            }
            catch (System.Exception ex)
            {
                // Failures inside the lookup are already logged by the helper and do not reach
                // here. This handler only keeps any other exception from reaching the calling
                // screen, leaving StrVal empty.
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.Error);
            }
            // Returns the looked-up text, an empty string after a caught failure, or null for a
            // name missing from the resource set.
            return StrVal;
        }
    }
}
