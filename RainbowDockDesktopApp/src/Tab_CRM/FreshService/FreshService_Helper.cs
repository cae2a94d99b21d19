/*
 * Finds service-desk requesters by the caller's phone numbers and talks to the desk's REST API.
 * Get_FilterRequesters_URL_List reads the search field names from a config file, creating the file
 * with defaults if it is absent. It then builds one or more escaped GET query URLs so that no
 * single query grows too long, and httpWEbRequest fetches each one. Get_MachedNumber picks which
 * caller number a requester matched, while GetFreshservice_APIURL and SetURIScheme normalise the
 * domain, and httpWEbRequest_PostTicket creates tickets. Every method catches and logs its own
 * exceptions and returns a fallback value instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using LogApp;
using Newtonsoft.Json;
using RainbowDockDesktopApp.Tab_Settings;

namespace RainbowDockDesktopApp.Tab_CRM.FreshService
{
    public class FreshService_Helper
    {
        /// <summary>
        /// Returned by httpWEbRequest in place of a body when the request fails or the status is
        /// not 200, so callers can tell a failure apart from an empty body.
        /// </summary>
        private const string responseErrorStr = "HttpStatusCode_NOT_OK";
        /// <summary>
        /// Written to disk by GetArrayList_SearchFields when the config file is missing, so a first
        /// run searches both the work and the mobile number fields.
        /// </summary>
        private const string Default_FreshServiceConfig_XMLString = 
            "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n" +
            "<configuration>\r\n" +
            "  <appSettings>\r\n" +
            "    <add key=\"CRMSearchFields\" value=\"work_phone_number,mobile_phone_number\" />\r\n" +
            "  </appSettings>\r\n" +
            "</configuration>";

        /// <summary>
        /// Sends an authenticated GET and returns the body read as UTF-8 text. Error statuses make
        /// GetResponse throw, so they end in the outer catch and also yield responseErrorStr; a
        /// success code other than 200 gets the marker through the else branch.
        /// </summary>
        public static string httpWEbRequest(string url, string _APIKey)
        {
            string _responseString = String.Empty;
            try
            {
                Log4Net.WriteLog("FreshService Api: Getting Data for URL [ " + url + " ]  ", LogType.FileOnly);
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
                req.Headers.Clear();
                req.Method = "GET";
                req.KeepAlive = true;

                // Basic authentication uses the API key as the user name and "X" as the password;
                // for example, key "abc" is sent as the Base64 of "abc:X".
                string authInfo = _APIKey + ":X";
                string apikey_Auth = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(authInfo));
                req.Headers[HttpRequestHeader.Authorization] = "Basic " + apikey_Auth;

                string userAgent = RandomClasses.GenericMethod.Get_UserAgent_ForWebRequest();
                req.UserAgent = userAgent;

                using (HttpWebResponse response1 = (HttpWebResponse)req.GetResponse())
                {
                    if (response1.StatusCode == HttpStatusCode.OK)
                    {
                        try
                        {
                            using (Stream stream = response1.GetResponseStream())
                            {
                                // If reading the body fails, the inner catch leaves the initial
                                // empty string, not the error marker, as the result.
                                _responseString = new StreamReader(stream, System.Text.Encoding.UTF8).ReadToEnd();
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
                        }
                    }
                    else
                    {
                        _responseString = responseErrorStr;
                        Log4Net.WriteLog("FreshService Api: HttpStatus response : " + response1.StatusDescription.ToString(), LogType.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                _responseString = responseErrorStr;
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
            }
            return _responseString;
        }

        /// <summary>
        /// Posts a JSON payload and returns a two-item list: the status name and the Location
        /// header of the created resource, or an empty string.
        /// </summary>
        public static List<string> httpWEbRequest_PostTicket(string url, string _APIKey, string payload)
        {
            /// <summary>
            /// [0] = Status.
            /// [1] = Loacation if present.
            /// </summary>
            List<string> _result = new List<string>();
            try
            {
                Log4Net.WriteLog("FreshService Api: Post Data. URL [ " + url + " ]  payload [ " + payload + " ]  ", LogType.FileOnly);

                // These defaults guarantee two entries. If anything below throws, including the
                // WebException that GetResponse raises for an error status, the caller sees
                // "ExpectationFailed" and an empty location.
                _result.Add(HttpStatusCode.ExpectationFailed.ToString());
                _result.Add("");

                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(new Uri(url));
                req.Headers.Clear();
                req.Method = "POST";
                req.KeepAlive = true;

                string userAgent = RandomClasses.GenericMethod.Get_UserAgent_ForWebRequest();
                req.UserAgent = userAgent;

                string authInfo = _APIKey + ":X";
                string apikey_Auth = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(authInfo));
                req.Headers[HttpRequestHeader.Authorization] = "Basic " + apikey_Auth;

                byte[] byteArray = System.Text.Encoding.UTF8.GetBytes(payload);
                req.ContentType = "application/json";
                // ContentLength is taken from the same byte array that is written below, so the
                // declared and the sent lengths always agree.
                req.ContentLength = byteArray.Length;

                using (Stream serverStream = req.GetRequestStream())
                {
                    serverStream.Write(byteArray, 0, byteArray.Length);
                    serverStream.Close();
                }

                using (HttpWebResponse response1 = (HttpWebResponse)req.GetResponse())
                {
                    // Stores the enum name, for example "Created" for status 201.
                    _result[0] = response1.StatusCode.ToString();
                    // Location is read only on 201; every other status leaves entry [1] empty.
                    if (response1.StatusCode == HttpStatusCode.Created)
                    {
                        try
                        {
                            WebHeaderCollection resHeaders = response1.Headers;
                            if (resHeaders.AllKeys.Contains("Location"))
                            {
                                string[] _locationArr = resHeaders.GetValues("Location");
                                _result[1] = _locationArr[0];
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
                        }
                    }
                    Log4Net.WriteLog("FreshService Api: HttpStatus response : " + response1.StatusDescription.ToString(), LogType.Info);
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
            }

            return _result;
        }


        /// <summary>
        /// Making Fresh service specific Query String URL's.
        /// </summary>
        public static List<string> Get_FilterRequesters_URL_List(string DomainURL, string Filter_SubURL, ArrayList Numberstofind)
        {
            // Returns an empty list when Numberstofind is empty, and only the URLs built so far
            // when an exception occurs partway through.
            List<string> requesterSearchUrls = new List<string>();

            try
            {
                // Every URL starts from this template, and only its placeholder text is replaced
                // by the quoted query.
                // The domain is normalised first, so "mycompany.freshservice.com" or a trailing '/' still
                // gives a valid URL.
                string SearchGetURL = SetURIScheme(DomainURL) + Filter_SubURL;
                ArrayList _SearchFields = GetArrayList_SearchFields();   // ["work_phone_number", "mobile_phone_number"];  

                string QureyString = string.Empty;
                // Length that the first number's terms added, used as the estimate of what each
                // further number will add.
                int QureyLength_1Num = 0;

                for (int x = 0; x < Numberstofind.Count; x++)
                {
                    string PhoneNumber = Numberstofind[x].ToString();

                    // Each number adds one OR term per configured field, so the query grows with
                    // both the count of numbers and the count of fields.
                    foreach (string SearchField in _SearchFields)
                    {
                        // example Query string.   mobile_phone_number:'<number>' OR work_phone_number:'<number>'
                        QureyString += SearchField + ":'" + PhoneNumber.Trim() + "' OR ";
                    }

                    // size Limit of query in GET method. So we need to make list of URL on maximum number.
                    if (x + 1 < Numberstofind.Count)
                    {
                        if (x == 0) { QureyLength_1Num = QureyString.Length; }

                        // Worked example: with the two default fields and a 10-digit number, each
                        // number adds 34 + 36 = 70 characters, so QureyLength_1Num is 70. After
                        // six numbers the length is 420, and 420 + 70 = 490 stays within 512;
                        // after seven it is 490, and 490 + 70 = 560, so a URL is emitted every
                        // seven numbers and the query restarts empty.
                        if (QureyString.Length + QureyLength_1Num > 512)
                        {
                            string QureyStringTMP = QureyString;
                            // TrimEnd strips any trailing space, 'O' or 'R' characters rather than
                            // the exact string; it stops at the closing apostrophe of the last
                            // term, which removes just the final " OR ".
                            QureyStringTMP = QureyStringTMP.TrimEnd(" OR ".ToCharArray());
                            // Escaping runs before the double quotes are added, so the quotes
                            // themselves are left unescaped.
                            QureyStringTMP = ReplaceTo_HexEscape(QureyStringTMP);
                            QureyStringTMP = "\"" + QureyStringTMP + "\"";

                            string _SearchGetURL = SearchGetURL.Replace("[QUERY]", QureyStringTMP);
                            requesterSearchUrls.Add(_SearchGetURL);

                            LogApp.Log4Net.WriteLog("FreshService: Search URL Created: [ " + _SearchGetURL + " ]. Qurey.Length + QureyLength_1Num > 512.", LogType.Info);
                            QureyString = string.Empty;
                        }
                    }
                    else
                    {
                        // The last number always flushes whatever is pending, so a single number,
                        // or a remainder after the last split, still produces a URL.
                        string QureyStringTMP = QureyString;
                        QureyStringTMP = QureyStringTMP.TrimEnd(" OR ".ToCharArray());
                        QureyStringTMP = ReplaceTo_HexEscape(QureyStringTMP);
                        QureyStringTMP = "\"" + QureyStringTMP + "\"";

                        string _SearchGetURL = SearchGetURL.Replace("[QUERY]", QureyStringTMP);
                        requesterSearchUrls.Add(_SearchGetURL);

                        LogApp.Log4Net.WriteLog("FreshService: Search URL Created: [ " + _SearchGetURL + " ]. Last URL.", LogType.Info);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
            }

            return requesterSearchUrls;
        }


        /// <summary>
        /// Hex Escape [+ --> %2B] [( --> %28] [) --> %29] [space --> %20] [' --> %27]
        /// </summary>
        private static string ReplaceTo_HexEscape(string query)
        {
            string queryReplaced = string.Empty;
            try
            {
                // No replacement string contains a character that a later Replace targets, so the
                // order of the chain does not change the result; for example, "'+1 (2)'" becomes
                // "%27%2B1%20%282%29%27".
                string queryTmp = query;
                string plus_hexEscape = Uri.HexEscape('+');         // '+' -> "%2B"
                string leftBraces_hexEscape = Uri.HexEscape('(');  // '(' -> "%28"
                string rightBraces_hexEscape = Uri.HexEscape(')'); // ')' -> "%29"
                string space_Escape = Uri.HexEscape(' ');    // ' ' - - > "%20"
                string apost_Escape = Uri.HexEscape('\'');    // ''' - - > "%27"

                // Replacing char to Escape char. 
                queryReplaced = queryTmp.Replace("+", plus_hexEscape).Replace("(", leftBraces_hexEscape).Replace(")", rightBraces_hexEscape).Replace(" ", space_Escape).Replace("'", apost_Escape);
                return queryReplaced;
            }
            catch (Exception ex)
            {
                // A null query ends here and yields an empty string.
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
                return string.Empty;
            }
        }




        /// <summary>
        /// Returns the first number in OtherPartyNumbers, in list order, that exactly equals the
        /// requester's work or mobile number, with no trimming or normalising. It returns an empty
        /// string when nothing matches, when the requester is null, or when an item is not a
        /// string.
        /// </summary>
        public static string Get_MachedNumber(FreshService_Requester requester, ArrayList OtherPartyNumbers)
        {
            string MachedNumber = string.Empty;
            try
            {
                foreach (string OhterPartyNumber in OtherPartyNumbers)
                {                    
                    // A null number becomes an empty string, so an empty entry in
                    // OtherPartyNumbers matches a requester who lacks that number.
                    string _WorkNumber = requester.work_phone_number == null || System.DBNull.Value.Equals(requester.work_phone_number) ? string.Empty : requester.work_phone_number.ToString();
                    string _PhoneNumber = requester.mobile_phone_number == null || System.DBNull.Value.Equals(requester.mobile_phone_number.ToString()) ? string.Empty : requester.mobile_phone_number.ToString();

                    if (OhterPartyNumber == _WorkNumber) { return OhterPartyNumber; }
                    if (OhterPartyNumber == _PhoneNumber) { return OhterPartyNumber; }
                }
                return MachedNumber;
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
                return string.Empty;
            }
        }


        /// <summary>
        /// Reads the config file on every call, so edits to it take effect on the next search
        /// without a restart.
        /// </summary>
        private static ArrayList GetArrayList_SearchFields()
        {
            ArrayList SearchFields = new ArrayList();
            try
            {
                string _FreshService_ConfigFile_Path = Additional_Configs.getPath_FreshService_Config();
                if (!File.Exists(_FreshService_ConfigFile_Path))
                {
                    LogApp.Log4Net.WriteLog("Config File Not Found [" + _FreshService_ConfigFile_Path + "]", LogApp.LogType.Info);

                    File.WriteAllText(_FreshService_ConfigFile_Path, Default_FreshServiceConfig_XMLString);
                    LogApp.Log4Net.WriteLog("Default Config File Created [" + _FreshService_ConfigFile_Path + "]", LogApp.LogType.Info);
                }
                
                if (File.Exists(_FreshService_ConfigFile_Path))
                {
                    // The value is split on commas, each entry trimmed and blank ones dropped,
                    // keeping file order; the default value yields work_phone_number and then
                    // mobile_phone_number.
                    String[] crmSearchFieldStrings = Additional_Configs.GetOtherConfigValue(_FreshService_ConfigFile_Path, "CRMSearchFields").Split(',');
                    for (int x = 0; x < crmSearchFieldStrings.Length; x++)
                    {
                        try
                        {
                            if (crmSearchFieldStrings[x].Trim().Length > 0 && SearchFields.Contains(crmSearchFieldStrings[x]) == false)
                            {
                                SearchFields.Add(crmSearchFieldStrings[x].Trim());
                            }
                        }
                        catch (Exception ex) { LogApp.Log4Net.WriteException(ex); }
                    }
                }
                else { LogApp.Log4Net.WriteLog("Config File Not Found [" + _FreshService_ConfigFile_Path + "]", LogApp.LogType.Info); }
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteException(ex);
            }
            return SearchFields;
        }


        /// <summary>
        /// Normalises the domain with SetURIScheme and appends APISubURL unless the URL already
        /// contains it, so an already complete API URL does not get the path twice. A null
        /// DomainURL makes Contains throw, and the method returns null.
        /// </summary>
        public static string GetFreshservice_APIURL(string DomainURL, string APISubURL)
        {
            string _url = null;
            try
            {
                _url = SetURIScheme(DomainURL);

                if (!_url.Contains(APISubURL))
                {
                    _url += APISubURL;
                }
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.FileOnly);
            }

            return _url;
        }


        public static string SetURIScheme(string URL)
        {
            string rValue = URL;
            try
            {
                rValue = rValue.ToLower();
                rValue = rValue.Trim();

                string scheme = "https://";

                if (rValue.StartsWith("http:"))
                {
                    scheme = "http://";
                }
                if (rValue.StartsWith("https://")) { rValue = rValue.Substring("https://".Length); }
                else if (rValue.StartsWith("http://")) { rValue = rValue.Substring("http://".Length); }
                rValue = rValue.TrimEnd('/');
                rValue = scheme + rValue;
            }
            catch (Exception ex)
            {
                LogApp.Log4Net.WriteLog(ex.ToString(), LogApp.LogType.FileOnly);
                rValue = URL;
            }
            return rValue;
        }
    }




    /// <summary>
    /// Wraps a list of requesters; the lower-case property names are kept exactly as written so
    /// they line up with JSON keys when mapped by name.
    /// </summary>
    [System.Serializable]
    public class FreshService_Requester_List
    {
        public List<FreshService_Requester> requesters { get; set; }
    }


    /// <summary>
    /// Get_MachedNumber compares only the two phone properties against caller numbers, and either
    /// of them may be null.
    /// </summary>
    [System.Serializable]
    public class FreshService_Requester
    {
        public long id { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
        public string mobile_phone_number { get; set; }
        public string work_phone_number { get; set; }
        public string primary_email { get; set; }
        public bool is_agent { get; set; }
        public bool active { get; set; }
    }
}
