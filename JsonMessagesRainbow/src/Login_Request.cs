/*
 * Carries a client's login request and builds a one-line text describing the connecting
 * application from its name, version and description.
 */
namespace JsonMessagesRainbow {
	using System;
	using LogApp;

	public class Login_Request {
		public int ConnectionType { get; set; }
		public string Username { get; set; }
		public string AppName { get; set; }
		public string AppVersion { get; set; }
		public string AppDescription { get; set; }

		public string GetConnectingClientInfo() {
			string strConnectClientInfo = string.Empty;
			try {
				string strAppName = (System.DBNull.Value.Equals(this.AppName)) ? string.Empty : this.AppName;
				string strAppVersion = (System.DBNull.Value.Equals(this.AppVersion)) ? string.Empty : this.AppVersion;
				string strAppDescription = (System.DBNull.Value.Equals(this.AppDescription)) ? string.Empty : this.AppDescription;

				// For AppName "Dock", AppVersion "2.1" and a null AppDescription, this gives
				// "Client App Name: [ Dock ]. Version: [ 2.1 ]. Other Description: [  ]." because
				// null concatenates as empty.
				strConnectClientInfo = "Client App Name: [ " + strAppName + " ]. Version: [ " + strAppVersion + " ]. Other Description: [ " + strAppDescription + " ].";

				return strConnectClientInfo;
			}
			catch (Exception ex) {
				Log4Net.WriteLog(ex.ToString(), LogType.ERROR);
			}
			return strConnectClientInfo;
		}
	}
}
