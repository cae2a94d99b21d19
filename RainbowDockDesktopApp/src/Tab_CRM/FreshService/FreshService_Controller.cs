/*
 * Holds the help-desk connection settings and uses them to find requesters by phone number and to
 * build the new-ticket page address. Load_FreshService must be called first; until then the
 * domain, key and path are empty. A search asks FreshService_Helper for one filter URL per number
 * pattern, fetches each with the API key and deserializes the JSON requester list. Every requester
 * is turned into a vContactInfo, and all of them are gathered into one list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LogApp;
using RainbowDockDesktopApp.RandomClasses;
using Newtonsoft.Json;


namespace RainbowDockDesktopApp.Tab_CRM.FreshService
{

    public class FreshService_Controller
    {
        public string Freshservice_APIKey = string.Empty;
        public string Freshservice_DomainURL = string.Empty;
        public string Freshservice_APIPath_Requesters = string.Empty;

        /// <summary>
        /// Templates whose [DomainURL] placeholder is replaced with the normalized domain; only
        /// URL_NewTicket is filled in here.
        /// </summary>
        public string URL_NewTicket = @"[DomainURL]/a/tickets/new";
        public string Freshservice_APIURL_Ticket = @"[DomainURL]/api/v2/tickets";

        public FreshService_Controller()
        {
        }

        public void Load_FreshService(string APIKey, string DomainURL, string APIPath_requesters)
        {
            try
            {
                Freshservice_APIKey = APIKey;
                Freshservice_DomainURL = DomainURL;
                Freshservice_APIPath_Requesters = APIPath_requesters;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
        }

        /// <summary>
        /// Returns an empty list rather than null when nothing is found or any step fails. A
        /// response equal to the "HttpStatusCode_NOT_OK" marker is skipped without logging. Results
        /// from different patterns are appended without removing duplicates, so one requester
        /// matched by two patterns can appear twice.
        /// </summary>
        public ArrayList SearchContact_FreshService(ArrayList Numbertofind)
        {
            ArrayList returnValue = new ArrayList();
            try
            {
                List<string> userList_urlPerPattern = FreshService_Helper.Get_FilterRequesters_URL_List(Freshservice_DomainURL, Freshservice_APIPath_Requesters, Numbertofind);
                foreach (var URL_ThisPattern in userList_urlPerPattern)
                {

                    string jsonresult = FreshService_Helper.httpWEbRequest(URL_ThisPattern, Freshservice_APIKey); // <json >
                    if (jsonresult != @"HttpStatusCode_NOT_OK")
                    {
                        // A response body that is not valid JSON makes this throw; the outer catch
                        // then discards results already gathered for earlier patterns.
                        FreshService_Requester_List ok = Newtonsoft.Json.JsonConvert.DeserializeObject<FreshService_Requester_List>(jsonresult);
                        if (ok != null && ok.requesters != null && ok.requesters.Count > 0)
                        {
                            var data = ok.requesters;
                            var foundMachedContacts = Parse_FreshService_Contacts(data, Numbertofind, URL_ThisPattern);
                            if (foundMachedContacts != null && foundMachedContacts.Count > 0)
                            {
                                returnValue.AddRange(foundMachedContacts);
                            }
                        }
                        else
                        {
                            Log4Net.WriteLog("Freshservice_CRM: No Contacts Found", LogType.Info);
                        }
                    }
                }
                Log4Net.WriteLog("Freshservice_CRM: " + returnValue.Count.ToString() + " Contacts Found", LogType.Info);
                return returnValue;

            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
            return returnValue;
        }
        /// <summary>
        /// Every requester returned is kept; the matched number comes from
        /// FreshService_Helper.Get_MachedNumber, and the GUID field is always empty.
        /// </summary>
        static private ArrayList Parse_FreshService_Contacts(List<FreshService_Requester> foundData, ArrayList OtherPartyNumber_inAllPatterns, string URLThis)
        {
            ArrayList returnValue = new ArrayList();
            try
            {
                if (foundData!=null && foundData.Count > 0)
                {
                    foreach (var result in foundData)
                    {
                        string iD = string.Empty; string gUID = string.Empty; string firstName = string.Empty; string lastName = string.Empty; string email = string.Empty; string matchedNumber = string.Empty;

                        iD = result.id.ToString();
                        firstName = result.first_name;
                        lastName = result.last_name;
                        email = result.primary_email;
                        matchedNumber =   FreshService_Helper.Get_MachedNumber(result, OtherPartyNumber_inAllPatterns); 
                        vContactInfo item = new vContactInfo(iD, gUID, firstName, lastName, email, matchedNumber, CRM.Freshservice);
                        Log4Net.WriteLog("Freshservice_CRM: Parsed Contact : [ NAME: [ " + item.Fullname + " ]. Number: [ " + matchedNumber + " ].", LogType.Info);
                        returnValue.Add(item);
                    }
                }
                else
                {
                    Log4Net.WriteLog("Freshservice_CRM: No Contact is Found/Mached. URL [ " + URLThis + " ]", LogType.Info);
                }            
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
            return returnValue;
        }



        public string Get_NewTicket_URL()
        {
            string returnValue = string.Empty;
            try
            {
                string r = Freshservice_DomainURL;
                r = r.Trim('/');
                if (r.StartsWith("http") == false)
                {
                    r = @"https://" + r;
                }
                r = URL_NewTicket.Replace(@"[DomainURL]", r);
                returnValue = r;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.Error);
            }
            return returnValue;
        }



    }
}
