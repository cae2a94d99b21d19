/*
 * Stand-in for the dock server's store (part of stubs/DockServer, which stands in for the dock
 * server and always refuses licences): the users it knows, their Rainbow app info, the update file
 * paths, the account's BLF groups, each user's stored BLF settings and every user's last reported
 * call-forward setting. Read from and written back to one JSON data file.
 */
namespace DockServer
{
    using System.Collections.Generic;
    using System.IO;
    using JsonMessagesRainbow;
    using Newtonsoft.Json;

    public class DockUser
    {
        public int UserID { get; set; }
        /// <summary>The dock login user name, the same as the user's Rainbow login e-mail.</summary>
        public string Username { get; set; }
        public RainbowAppInfo_Responce RainbowAppInfo_ResponceObj { get; set; }
        public string RainbowDock_Version_File_Path { get; set; }
        public string RainbowDockFiles_ZIP_URL_Path { get; set; }
        /// <summary>The user's BLF preferences and selections; BLFGroups are the account's, kept in DockData.</summary>
        public UserSettings UserSettings { get; set; }
    }

    public class DockData
    {
        public List<DockUser> Users { get; set; } = new List<DockUser>();
        /// <summary>The BLF groups of the account, sent inside every user's settings.</summary>
        public List<BLFGroupEntity> BLFGroups { get; set; } = new List<BLFGroupEntity>();
        /// <summary>Username to the last Rbw_UserSetting that user's panel reported.</summary>
        public Dictionary<string, Rbw_UserSetting> AllUsersSettings { get; set; } = new Dictionary<string, Rbw_UserSetting>();

        public static DockData Load(string path)
        {
            return JsonConvert.DeserializeObject<DockData>(File.ReadAllText(path)) ?? new DockData();
        }

        public void Save(string path)
        {
            var settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, DefaultValueHandling = DefaultValueHandling.Ignore, Formatting = Formatting.Indented };
            File.WriteAllText(path, JsonConvert.SerializeObject(this, settings));
        }
    }
}
