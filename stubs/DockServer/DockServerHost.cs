/*
 * Stand-in for the dock server that the panel's LicenseHandler_WebSocketClass talks to: login,
 * licence, heartbeat and the BLF settings, over a websocket on loopback. As a licence server it
 * ALWAYS REFUSES: every LicenseResponse it sends grants no feature (all flags false, counts 0).
 * Every frame is the JSON of a JsonMessagesRainbow.csJsonObject {"Value":...,"Type":"..."}.
 *   LOGIN_REQUEST            -> LOGIN_RESPONSE (known user: IsSuccess, UserID, app info, update paths;
 *                               unknown user: IsSuccess=false, Error="NotFound"), then USERSETTINGS
 *   HRT_BEAT_REQUEST         -> HRT_BEAT_REQUEST; one is also sent to every session every 20 s
 *   BLF_GET_APPSETTINGS      -> BLF_GET_APPSETTINGS with the user's stored UserSettings
 *   BLF_UPDATE_*             -> stored, persisted, answered with the same Type and Value "OK"
 *   Request_Rbw_UserSettings -> stored, persisted, USERSETTINGS relayed to every session
 * USERSETTINGS carries every user's Rbw_UserSetting as an object of Username to the JSON text of
 * that Rbw_UserSetting (readable as a Hashtable for csController.Set_AllUsersSettings_FromServer).
 * Start: DockServer.exe [address] [port] [data file]; defaults 127.0.0.1, 5300, dockserver.json
 * beside the exe. BLF changes are written back to the data file.
 */
namespace DockServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Threading;
    using JsonMessagesRainbow;
    using Newtonsoft.Json;
    using WebSocketSharp;
    using WebSocketSharp.Server;

    public class DockServerHost
    {
        public const int HeartbeatSeconds = 20;

        private WebSocketServer server;
        private Timer heartbeatTimer;
        private readonly object dataLock = new object();

        public DockData Data { get; private set; }
        public string DataFile { get; private set; }

        public static void Main(string[] args)
        {
            string address = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 5300;
            string dataFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dockserver.json");
            new DockServerHost().Start(address, port, dataFile);
            Console.WriteLine("DockServer (stand-in, refuses all licences) listening on ws://" + address + ":" + port + " data [ " + dataFile + " ]");
            // Runs until killed; stdin may be closed, so no Console.ReadLine.
            new ManualResetEvent(false).WaitOne();
        }

        public void Start(string address, int port, string dataFile)
        {
            DataFile = dataFile;
            Data = DockData.Load(dataFile);
            server = new WebSocketServer(IPAddress.Parse(address), port);
            server.Log.Output = (d, s) => { };
            server.AddWebSocketService<DockSession>("/", s => s.Host = this);
            server.Start();
            heartbeatTimer = new Timer(_ => Broadcast(Frame("HRT_BEAT_REQUEST", "")), null, HeartbeatSeconds * 1000, HeartbeatSeconds * 1000);
        }

        public void Stop()
        {
            heartbeatTimer?.Dispose();
            heartbeatTimer = null;
            if (server != null && server.IsListening)
                server.Stop();
            server = null;
        }

        public static string Frame(string type, object value)
        {
            return JsonConvert.SerializeObject(new csJsonObject(type, value));
        }

        private void Broadcast(string json)
        {
            try
            {
                server?.WebSocketServices["/"].Sessions.Broadcast(json);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }

        public DockUser FindUser(string username)
        {
            lock (dataLock)
                return Data.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));
        }

        public Login_Response Login(string username)
        {
            DockUser user = FindUser(username);
            if (user == null)
                return new Login_Response(username, false, ErrorMessages.NotFound.ToString()) { RainbowDock_Version_File_Path = "", RainbowDockFiles_ZIP_URL_Path = "" };
            // The licence part stays as constructed: nothing granted.
            return new Login_Response(user.Username, true, null)
            {
                UserID = user.UserID,
                RainbowAppInfo_ResponceObj = user.RainbowAppInfo_ResponceObj ?? new RainbowAppInfo_Responce(),
                RainbowDock_Version_File_Path = user.RainbowDock_Version_File_Path ?? "",
                RainbowDockFiles_ZIP_URL_Path = user.RainbowDockFiles_ZIP_URL_Path ?? ""
            };
        }

        /// <summary>The user's stored settings with the account's BLF groups filled in.</summary>
        public UserSettings GetSettings(DockUser user)
        {
            lock (dataLock)
            {
                UserSettings stored = user.UserSettings ?? new UserSettings();
                UserSettings reply = JsonConvert.DeserializeObject<UserSettings>(JsonConvert.SerializeObject(stored));
                reply.UserId = user.UserID;
                reply.selectedBLFGroups = reply.selectedBLFGroups ?? new List<int>();
                reply.selectedBLFUsers = reply.selectedBLFUsers ?? new List<SelectedBLFUsers>();
                reply.BLFGroups = JsonConvert.DeserializeObject<List<BLFGroupEntity>>(JsonConvert.SerializeObject(Data.BLFGroups));
                return reply;
            }
        }

        /// <summary>Stores what the panel sent, except the groups, which stay the account's.</summary>
        public void UpdateSettings(DockUser user, UserSettings settings)
        {
            lock (dataLock)
            {
                settings.UserId = user.UserID;
                settings.BLFGroups = null;
                user.UserSettings = settings;
                Data.Save(DataFile);
            }
        }

        public void UpdateUserSetting(Rbw_UserSetting setting)
        {
            lock (dataLock)
            {
                Data.AllUsersSettings[setting.Username] = setting;
                Data.Save(DataFile);
            }
            Broadcast(AllUsersSettingsFrame());
        }

        public string AllUsersSettingsFrame()
        {
            lock (dataLock)
                return Frame("USERSETTINGS", Data.AllUsersSettings.ToDictionary(p => p.Key, p => JsonConvert.SerializeObject(p.Value)));
        }

        public class DockSession : WebSocketBehavior
        {
            public DockServerHost Host;
            private DockUser user;

            protected override void OnMessage(MessageEventArgs e)
            {
                try
                {
                    csJsonObject msg = JsonConvert.DeserializeObject<csJsonObject>(e.Data);
                    string value = msg.Value == null ? "" : msg.Value.ToString();
                    if (msg.Type == "LOGIN_REQUEST")
                    {
                        Login_Request request = JsonConvert.DeserializeObject<Login_Request>(value);
                        user = Host.FindUser(request.Username);
                        Send(Frame("LOGIN_RESPONSE", Host.Login(request.Username)));
                        if (user != null)
                            Send(Host.AllUsersSettingsFrame());
                    }
                    else if (msg.Type == "HRT_BEAT_REQUEST")
                        Send(Frame("HRT_BEAT_REQUEST", ""));
                    else if (msg.Type == "BLF_GET_APPSETTINGS")
                    {
                        DockUser target = user ?? FindById(JsonConvert.DeserializeObject<UserSettings>(value).UserId);
                        if (target != null)
                            // The panel's handler accepts its own request name as the reply Type.
                            Send(Frame("BLF_GET_APPSETTINGS", Host.GetSettings(target)));
                    }
                    else if (msg.Type.StartsWith("BLF_UPDATE_"))
                    {
                        UserSettings settings = JsonConvert.DeserializeObject<UserSettings>(value);
                        DockUser target = user ?? FindById(settings.UserId);
                        if (target != null)
                        {
                            Host.UpdateSettings(target, settings);
                            Send(Frame(msg.Type, "OK"));
                        }
                    }
                    else if (msg.Type == "Request_Rbw_UserSettings")
                    {
                        Rbw_UserSetting setting = JsonConvert.DeserializeObject<Rbw_UserSetting>(value);
                        if (string.IsNullOrEmpty(setting.Username) && user != null)
                            setting.Username = user.Username;
                        if (!string.IsNullOrEmpty(setting.Username))
                            Host.UpdateUserSetting(setting);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }

            private DockUser FindById(int userId)
            {
                lock (Host.dataLock)
                    return Host.Data.Users.FirstOrDefault(u => u.UserID == userId);
            }
        }
    }
}
