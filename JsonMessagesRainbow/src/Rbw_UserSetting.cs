/*
 * Carries one user's remote id, account and user ids, username and call-forward status text.
 */
namespace JsonMessagesRainbow {
	using System;

	[Serializable]
	public class Rbw_UserSetting {
		public string RemoteID { get; set; }
		public int AccountId { get; set; }
		public int UserId { get; set; }
		public string Username { get; set; }
		public string CallForward_Status { get; set; }
	}
}
