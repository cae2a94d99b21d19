/*
 * Defines the server's reply to a login and a small type-tagged wrapper. csJsonObject pairs a type
 * string with an arbitrary payload object. Login_Response carries the user, success flag, error
 * text, connection type, licence details, app connection info and two dock update paths. Every
 * constructor creates fresh LicenseResponse and RainbowAppInfo_Responce objects, so those two
 * members are non-null after construction.
 */
namespace JsonMessagesRainbow
{
    using System;
    using LogApp;

    public class csJsonObject
    {
        public object Value;
        public string Type = string.Empty;
        public csJsonObject(string type, object obj)
        {
            Type = type;
            Value = obj;
        }
    }

    public class Login_Response
    {
        public int UserID { get; set; }
        public string Username { get; set; }
        public bool IsSuccess { get; set; }
        public string Error { get; set; }
        public int ConnectionType { get; set; }
        public LicenseResponse LicenseResponseObj { get; set; }
        public RainbowAppInfo_Responce RainbowAppInfo_ResponceObj { get; set; }

        public string RainbowDock_Version_File_Path { get; set; }
        public string RainbowDockFiles_ZIP_URL_Path { get; set; }


        public Login_Response()
        {
            LicenseResponseObj = new LicenseResponse();
            RainbowAppInfo_ResponceObj = new RainbowAppInfo_Responce();
        }

        /// <summary>
        /// UserID and ConnectionType stay zero and both path strings stay null unless set later;
        /// any exception is logged at ERROR level rather than thrown.
        /// </summary>
        public Login_Response(string user, bool success, string error)
        {
            try
            {
                this.Username = user;
                this.IsSuccess = success;
                this.Error = error;
                this.LicenseResponseObj = new LicenseResponse(); 
                this.RainbowAppInfo_ResponceObj = new RainbowAppInfo_Responce();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }


        /// <summary>
        /// Fills the same three fields and child objects as the constructor above.
        /// </summary>
        public Login_Response(int bid, string user, bool ispresenter, bool success, string error, string bubid)
        {
            try
            {
                this.Username = user;
                this.IsSuccess = success;
                this.Error = error;
                this.LicenseResponseObj = new LicenseResponse();
                this.RainbowAppInfo_ResponceObj = new RainbowAppInfo_Responce();
            }
            catch (Exception ex)
            {
                Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
            }
        }
    }
}
