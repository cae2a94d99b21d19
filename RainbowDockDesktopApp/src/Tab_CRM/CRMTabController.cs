/*
 * Handles call events from the phone client: it filters each event by direction, looks up the
 * other party as a contact and may open a web form. It also keeps the CRM settings in memory and
 * saves them. MessageProcessorCRM handles the event first and only then stores it as CurrentCall,
 * so the repeat check in ApplyContactToAgent compares each event with the one before it.
 * CurrentContact holds the last found contact until a hangup clears it, so later events from the
 * same number skip the search. The save methods update CRM_Settings, store a JSON clone through
 * the settings controller, and reload the Freshservice controller when the URL or key change.
 */
using LogApp;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using RainbowDockDesktopApp.Tab_CRM.FreshService;
using RainbowDockDesktopApp.RandomClasses;
using static RainbowDockDesktopApp.RandomClasses.Constants;
using static RainbowDockDesktopApp.RandomClasses.Masking;
using static RainbowDockDesktopApp.RandomClasses.vCallInfo;
using static RainbowDockDesktopApp.Tab_CRM.CRMConstants;

namespace RainbowDockDesktopApp.Tab_CRM
{
    /// <summary>
    /// Each method catches and logs its own exceptions rather than passing them to the caller.
    /// </summary>
    public class CRMTabController
    {
        public Hashtable HTAvailableCRMs;
        /// <summary>
        /// These are the live settings, read on every call event. Save_CRMTab_Json replaces them as
        /// a whole, and the other save methods change single fields in place.
        /// </summary>
        public CRMTab_Settings CRM_Settings;
        public FreshService_Controller freshService_CRM;

        /// <summary>
        /// Gives access to the main form, the settings controller and the ACD tab controller.
        /// </summary>
        private csController controller;
        /// <summary>
        /// Set only after an event has been handled, so while ApplyContactToAgent runs it still
        /// holds the previous event.
        /// </summary>
        private vCallInfo CurrentCall;
        /// <summary>
        /// Reused while an event's OtherParty equals its Number_Format_CallEvent, and set to null
        /// when an allowed hangup is handled.
        /// </summary>
        private vContactInfo CurrentContact;

        //===================================================
        //     CONSTRUCTORS
        //===================================================
        public CRMTabController(csController _csController)
        {
            try
            {
                controller = _csController;
                HTAvailableCRMs = new Hashtable();

                CRM_Settings = new CRMTab_Settings();
                // The default built above is replaced by the loaded settings. If loading throws,
                // the defaults stay in place and freshService_CRM is left null.
                CRM_Settings = controller.SettingsTab_Controller.Load_CRMTab_Settings();

                //---------------------------------------
                freshService_CRM = new FreshService_Controller();
                // Save_CRM_Json repeats this call after the URL or key change, so searches always
                // use the current values.
                freshService_CRM.Load_FreshService(CRM_Settings.Freshservice_APIKey, CRM_Settings.Freshservice_BaseURL, CRM_Settings.Freshservice_FilterRequestersURL);

                Log4Net.WriteLog("CRM TabController initialized", LogType.INFO);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //===================================================
        //     FORM CONTROLS
        //===================================================
        public void SetInitials()
        {
            try
            { 
                // When called off the UI thread, Invoke runs this same method again on the form's
                // thread, where the else branch does the work.
                if (controller.formMain.InvokeRequired)
                    controller.formMain.Invoke(new dSetInitials(this.SetInitials));
                else
                {
                    controller.formMain.uControl_CRM1.SetInitials();
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private delegate void dSetInitials();

        /// <summary>
        /// Entry point for each call event.
        /// </summary>
        public void MessageProcessorCRM(vCallInfo callInfo)
        {
            try
            {
                onMessageProcess_CRM(callInfo);
                // This must come after processing. ApplyContactToAgent compares the incoming event
                // with CurrentCall, so storing it first would make every event look like a repeat,
                // and no contact would reach the agent.
                CurrentCall = callInfo.GetClone();
            }
            catch (Exception ex)
            {
               Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
        private void onMessageProcess_CRM(vCallInfo callInfo)
        {
            try
            {
                bool CanProcessThisCall = false;
                // Direction is compared without regard to case, against "i" and "o". Any other
                // value, or a direction whose pop flag is off, ignores the event entirely, which
                // includes not clearing CurrentContact on hangup.
                if (callInfo.Direction.ToLower() == "i" && CRM_Settings.CRM_PopInboundCalls == true)
                    CanProcessThisCall = true;
                else if (callInfo.Direction.ToLower() == "o" && CRM_Settings.CRM_PopOutboundCalls == true)
                    CanProcessThisCall = true;

                if (CanProcessThisCall)
                {
                    // The contact is applied on every allowed event, whatever the form settings
                    // say, and before any form opens.
                    ApplyContactToAgent(callInfo);

                    if (callInfo.CallState == CallState.RINGING)
                    {
                        // The status is stored as the ToString form of a DropdownValues value. The
                        // constructor's default is CallStatus_Connected, so with defaults a
                        // ringing event opens no form and a connected event opens
                        // CRM_DisplayForm_Type.
                        if (CRM_Settings.CRM_DisplayForm && CRM_Settings.CRM_DisplayForm_CallStatus == DropdownValues.CallStatus_Ringing.ToString())
                        {
                            ShowCRMForm(callInfo, CRM_Settings.CRM_DisplayForm_Type);
                        }
                    }
                    else if (callInfo.CallState == CallState.CONNECTED)
                    {
                        if (CRM_Settings.CRM_DisplayForm && CRM_Settings.CRM_DisplayForm_CallStatus == DropdownValues.CallStatus_Connected.ToString())
                        {
                            ShowCRMForm(callInfo, CRM_Settings.CRM_DisplayForm_Type);
                        }
                    }
                    else if (callInfo.CallState == CallState.HANGUP)
                    {
                        // Hangup forms have their own flag and type and do not depend on
                        // CRM_DisplayForm_CallStatus.
                        if (CRM_Settings.CRM_DisplayOnHangup)
                        {
                            ShowCRMForm(callInfo, CRM_Settings.CRM_DisplayOnHangup_Type);
                        }

                        // Clearing the cache here makes the next call search again, even when it
                        // comes from the same number.
                        CurrentContact = null;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Expands the raw number into all formats built from the lookup masks and asks the
        /// selected CRM for matches. Each match is stamped with the raw number. Returns an empty
        /// list on error or when no CRM branch applies. The null check below also covers a null
        /// reply from the search.
        /// </summary>
        private ArrayList SearchContact_CRM(string PhoneNum)
        {
            ArrayList ContactInfoList = new ArrayList();
            try
            {
                ArrayList Numbers_Format = Get_AllFormatedNumbers(PhoneNum, CRM_Settings.CRM_MaskFormatsList);

                // Only Freshservice is handled; any other CRM_SelectedCRM value leaves the list
                // empty.
                if (CRM_Settings.CRM_SelectedCRM == CRM.Freshservice.ToString())
                {
                    ContactInfoList = freshService_CRM.SearchContact_FreshService(Numbers_Format);
                }
                if (ContactInfoList != null && ContactInfoList.Count > 0)
                {
                    foreach (vContactInfo info in ContactInfoList)
                    {
                        // The unformatted OtherParty is stored so that ApplyContactToAgent can
                        // match later events against it, whichever mask format produced the hit.
                        info.Number_Format_CallEvent = PhoneNum;
                    }
                }
                return ContactInfoList;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return ContactInfoList;
        }


        /// <summary>
        /// Turns FormType into a URL type and opens it through a new WebPage_Popup_Controller.
        /// Ringing and connected events use DisplayForm_Option1, and hangup uses
        /// DisplayForm_Option2. Both receive the id of the contact found for the call, or an empty
        /// id when none was found.
        /// </summary>
        private void ShowCRMForm(vCallInfo callInfo, string FormType)
        {
            try
            {
                string SelectedURLType = Get_CRM_UrlType(FormType);
                string ContactID = CurrentContact != null && CurrentContact.Number_Format_CallEvent == callInfo.OtherParty ? CurrentContact.ContactID : string.Empty;

                if (CRM_Settings.CRM_SelectedCRM == CRM.Freshservice.ToString())
                {
                    // With a blank base URL no form opens; the event is only logged.
                    if (!string.IsNullOrWhiteSpace(CRM_Settings.Freshservice_BaseURL))
                    {
                        if (callInfo.CallState == CallState.RINGING || callInfo.CallState == CallState.CONNECTED)
                        {
                            WebPage_Popup_Controller freshManager = new WebPage_Popup_Controller();
                            freshManager.DisplayForm_Option1(SelectedURLType, ContactID);
                        }

                        if (callInfo.CallState == CallState.HANGUP)
                        {
                            WebPage_Popup_Controller freshManager = new WebPage_Popup_Controller();
                            freshManager.DisplayForm_Option2(SelectedURLType, ContactID);
                        }
                    }
                    else
                    {
                        Log4Net.WriteLog("Freshservice: Freshservice_BaseURL is empty. could not open any contact form.", LogType.ERROR);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        //-----------------------------
        //      APPLY CONTACT
        //-----------------------------

        private void ApplyContactToAgent(vCallInfo callInfo)
        {
            try
            {
                // Events in any other state do not touch the agent's contact display.
                if (callInfo.CallState == CallState.RINGING || callInfo.CallState == CallState.CONNECTED || callInfo.CallState == CallState.HANGUP)
                {
                    // CallEvent to apply to Agent
                    bool CallEventApplyToAgent = true;
                    // An event for the same call in the same state as the last one is skipped, so
                    // the agent panel is not refreshed twice. A change of state on the same call
                    // still passes.
                    if (CurrentCall != null && CurrentCall.isSameCall(callInfo) == true && CurrentCall.CallState == callInfo.CallState)
                    {
                        CallEventApplyToAgent = false;
                    }

                    if (CallEventApplyToAgent)
                    {
                        vContactInfo SelectedContact = null;

                        // For example, a call that rings and then connects from the same number
                        // searches the CRM only once, on ringing.
                        if (CurrentContact != null && callInfo.OtherParty == CurrentContact.Number_Format_CallEvent)
                        {
                            SelectedContact = CurrentContact;
                        }
                        else
                        {
                            ArrayList ContactInfoList = SearchContact_CRM(callInfo.OtherParty);
                            if (ContactInfoList != null && ContactInfoList.Count > 0)
                            {
                                // Only the first match is used when several contacts share a
                                // number. A miss leaves any earlier cached contact unchanged.
                                SelectedContact = ContactInfoList[0] as vContactInfo;
                                CurrentContact = SelectedContact;
                            }
                        }

                        // An empty list is still sent, so an unknown number shows no contact.
                        List<vContactInfo> ContactList = new List<vContactInfo>();
                        if (SelectedContact != null)
                        {
                            ContactList.Add(SelectedContact);
                        }

                        controller.ACDTab_Controller.Update_TabCRM_Contact(callInfo.CallState.ToString(), ContactList);

                    }
                }

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        //-----------------------------
        //      SAVE CRM
        //-----------------------------

        public void Save_CRM_Json(string DomainURL, string APIKey)
        {
            try
            {
                // The live settings are updated first, so both the saved clone and the reload
                // below see the new URL and key.
                CRM_Settings.Freshservice_BaseURL = DomainURL;
                CRM_Settings.Freshservice_APIKey = APIKey;

                CRMTab_Settings CRM_SettingsToSave = CRM_Settings.GetClone();
                controller.SettingsTab_Controller.Save_CRMTab_Settings(CRM_SettingsToSave);

                // Keeps the CRM tab control's pending settings object in step with what was just
                // saved.
                controller.formMain.uControl_CRM1.CRM_Settings_Temp_ToSave.Freshservice_BaseURL = DomainURL;
                controller.formMain.uControl_CRM1.CRM_Settings_Temp_ToSave.Freshservice_APIKey = APIKey;

                freshService_CRM.Load_FreshService(CRM_Settings.Freshservice_APIKey, CRM_Settings.Freshservice_BaseURL, CRM_Settings.Freshservice_FilterRequestersURL);
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// The new list is used by SearchContact_CRM from the next lookup on. The same list object
        /// goes to both the live settings and the control.
        /// </summary>
        public void Save_LookupMasks(ArrayList Masks)
        {
            try
            {
                CRM_Settings.CRM_MaskFormatsList = Masks;
                CRMTab_Settings CRM_SettingsToSave = CRM_Settings.GetClone();
                controller.SettingsTab_Controller.Save_CRMTab_Settings(CRM_SettingsToSave);

                controller.formMain.uControl_CRM1.CRM_Settings_Temp_ToSave.CRM_MaskFormatsList = Masks;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }

        /// <summary>
        /// Builds two separate clones, one kept live and one saved, so the caller's object shares
        /// no state with either.
        /// </summary>
        public void Save_CRMTab_Json(CRMTab_Settings CRM_SettingsToSave)
        {
            try
            {
                CRM_Settings = CRM_SettingsToSave.GetClone();

                CRMTab_Settings settingsObj = CRM_SettingsToSave.GetClone();
                controller.SettingsTab_Controller.Save_CRMTab_Settings(settingsObj);

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }

    //===================================================
    //     CRM SETTINGS
    //===================================================

    [Serializable]
    public class CRMTab_Settings
    {
        /// <summary>
        /// Mask strings as edited in Form_LookupMasks, passed to Get_AllFormatedNumbers on every
        /// search.
        /// </summary>
        public ArrayList CRM_MaskFormatsList;

        /// <summary>
        /// Makes a deep copy through a Json.NET round trip of the public fields. For example, a
        /// mask added to the clone's list does not appear in the original. After logging, it
        /// returns null if serializing fails.
        /// </summary>
        public CRMTab_Settings GetClone()
        {
            try
            {
                return JsonConvert.DeserializeObject<CRMTab_Settings>(JsonConvert.SerializeObject(this));
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
            return null;
        }
        /// <summary>
        /// Json.NET calls this constructor before filling in the fields found in saved JSON, so
        /// fields missing from older saved settings keep these defaults.
        /// </summary>
        public CRMTab_Settings()
        {
            try
            {
                CRM_SelectedCRM = CRM.Freshservice.ToString();
                CRM_MiniTaskWindow = true;
                CRM_DisplayMiniTaskWindowStatus = DropdownValues.CallStatus_Connected.ToString();
                CRM_PopOutboundCalls = true;
                CRM_PopInboundCalls = true;
                CRM_DisplayForm = true;
                CRM_DisplayForm_Type = DropdownValues.Form_NewTicket.ToString();
                CRM_DisplayForm_CallStatus = DropdownValues.CallStatus_Connected.ToString();
                CRM_DisplayForm_IsOpenMultiple = DropdownValues.FormOpen_Single.ToString();
                CRM_DisplayOnHangup = true;
                CRM_DisplayOnHangup_Type = DropdownValues.Form_NewTicket.ToString();
                CRM_DisplayOnHangup_IsOpenMultiple = DropdownValues.FormOpen_Single.ToString();


                CRM_MaskFormatsList = new ArrayList();

                // This relative path still holds its [QUERY] token. It is passed unchanged to
                // Load_FreshService along with the key and base URL.
                Freshservice_FilterRequestersURL = "/api/v2/requesters?query=[QUERY]";
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        //-------------------------------------------------------------------------------
        //          GENERAL SECTION
        //-------------------------------------------------------------------------------
        public string CRM_SelectedCRM = string.Empty;
        /// <summary>
        /// Field initializers run before the constructor body, so the constructor's assignments are
        /// the defaults that take effect.
        /// </summary>
        public bool CRM_MiniTaskWindow = true;
        public string CRM_DisplayMiniTaskWindowStatus = string.Empty;
        public bool CRM_PopOutboundCalls = true;
        public bool CRM_PopInboundCalls = true;

        public bool CRM_DisplayForm = true;
        public string CRM_DisplayForm_Type = string.Empty;
        /// <summary>
        /// Compared in onMessageProcess_CRM with the ToString form of the ringing or connected
        /// DropdownValues value.
        /// </summary>
        public string CRM_DisplayForm_CallStatus = string.Empty;
        public string CRM_DisplayForm_IsOpenMultiple = string.Empty;

        public bool CRM_DisplayOnHangup = true;
        public string CRM_DisplayOnHangup_Type = string.Empty;
        public string CRM_DisplayOnHangup_IsOpenMultiple = string.Empty;

        //-------------------------------------------------------------------------------
        //          FRESSERVICE FIELDS
        //-------------------------------------------------------------------------------

        public string Freshservice_BaseURL = string.Empty;
        public string Freshservice_APIKey = string.Empty;
        public string Freshservice_FilterRequestersURL = string.Empty;

    }
}
