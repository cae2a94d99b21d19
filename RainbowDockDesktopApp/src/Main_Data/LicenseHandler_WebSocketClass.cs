/*
 * Keeps one WebSocket link to the dock server open for login and licence checking, and routes the
 * messages that arrive on it. StartRbw_WebSocketConnection starts a connect thread and a heartbeat
 * thread. The connect thread builds the socket and attaches the open, message, error and close
 * handlers, and an open link sends a login request at once. The handlers and the heartbeat loop
 * work together only through instance fields: the connection state, the attempt counters and the
 * reconnection flags. Every 10 seconds the loop reads these fields and retries, reconnects or
 * sends a heartbeat. The socket and the heartbeat token are static, so all instances share them.
 */
using JsonMessagesRainbow;
using LogApp;
using Newtonsoft.Json;
using RainbowDockDesktopApp.Lang_Files;
using RainbowDockDesktopApp.RainbowAccountHandler;
using RainbowDockDesktopApp.RandomClasses;
using System;
using System.ComponentModel;
using System.Threading;
using WebSocketSharp;
namespace RainbowDockDesktopApp.Main_Data
{
  public class LicenseHandler_WebSocketClass
  {
    /// <summary>
    /// Static, so one socket is shared by every instance; it is replaced on each connection attempt
    /// and set to null when closed.
    /// </summary>
    private static WebSocket webSocketObj = (WebSocket) null;
    /// <summary>
    /// Token of the heartbeat loop that may keep running: a loop exits once this no longer equals
    /// the ticks value it was started with, so zero stops every loop.
    /// </summary>
    private static long Rbw_HRT_BEAT_ThreadID = 0;
    public static readonly object locker = new object();
    /// <summary>
    /// Drives the retry logic: Connecting while an attempt runs, Open after the handshake, Broken
    /// when an open link drops, Failed when an attempt failed and may be retried, and Closed when
    /// retries are used up.
    /// </summary>
    private WebSocketConnectionState connection;
    private bool isReconnectorAllowd_OnConnectionBroken;
    private bool AllowNextAttempt;
    /// <summary>
    /// True while a reconnect of a broken link is in flight, so the loop starts only one at a time;
    /// the next error or close clears it.
    /// </summary>
    private bool IsExecutingToAlreadyConnected_BrokenConnection;
    private csController csController_Parent;
    private int ReconnectionAttemptCount = 1;
    private Thread Rbw_ThreadMain_OnloginLicenseCheck;
    private bool isServerPrimary = true;
    private string ServerAddress = "127.0.0.1";
    private string ServerPort = "5300";
    /// <summary>
    /// Set while a message is handled; a message that arrives meanwhile on another thread is
    /// skipped, not queued.
    /// </summary>
    private bool isMsgProcessing;
    private Thread thread_Rbw_HRT_BEAT;
    private DateTime LastTime_HRT_BEAT_Received = DateTime.Now;
    private bool WaitAfterSleep;
    private DateTime ThreadRuntime_Last = DateTime.Now;
    /// <summary>
    /// Chooses the server in SetDockServer: 1 and 2 use the primary, 3 and 4 the secondary.
    /// </summary>
    private int ServerConnectionAttempt = 1;
    public LicenseHandler_WebSocketClass(csController controller)
    {
      try
      {
        this.csController_Parent = controller;
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// Local end point of the socket, for the log. websocket-sharp keeps its TcpClient in the
    /// private field _tcpClient, read here by reflection; "" when it cannot be read, so a log line
    /// never stops the message sent after it.
    /// </summary>
    private static string LocalEndPoint_Rbw()
    {
      try
      {
        System.Net.Sockets.TcpClient tcpClient = (System.Net.Sockets.TcpClient) typeof(WebSocket).GetField("_tcpClient", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(LicenseHandler_WebSocketClass.webSocketObj);
        return tcpClient.Client.LocalEndPoint.ToString();
      }
      catch (Exception)
      {
        return "";
      }
    }
    public void StartRbw_WebSocketConnection()
    {
      try
      {
        // Reset so that the first attempt goes to the primary server.
        this.ServerConnectionAttempt = 1;
        // Connecting runs on its own thread so the caller is not held up; the heartbeat loop
        // started next watches the result through the connection state.
        this.Rbw_ThreadMain_OnloginLicenseCheck = new Thread(new ThreadStart(this.WebSocketClientforAuthentication));
        this.Rbw_ThreadMain_OnloginLicenseCheck.Start();
        this.Start_Rbw_HRT_BEAT();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    // Create WebSocket Connection to Dock Server
    private void WebSocketClientforAuthentication()
    {
      try
      {
        // Resetting the heartbeat timestamp gives the new link a full 60 seconds before the loop's
        // silence check starts another connect.
        this.LastTime_HRT_BEAT_Received = DateTime.Now;
        // The handlers attached below use Connecting to tell a failed attempt from a link that
        // dropped after opening.
        this.connection = WebSocketConnectionState.Connecting;
        this.CloseWebSocketConnection_Rbw();
        // The server is chosen again on every attempt, so the loop's retries follow the rising
        // ServerConnectionAttempt.
        this.SetDockServer();
        Log4Net.WriteLog("Connecting to RainbowStreamingServer: isServerPrimary [ " + this.isServerPrimary.ToString() + " ]  WebSocket Server [ " + this.ServerAddress + " ]  Port [ " + this.ServerPort + " ] ", LogType.Info);
        // The URL is the protocol prefix for the chosen server followed by address:port, e.g. "
        // dockhost " and "5300" give the prefix plus "dockhost:5300".
        string str = GenericMethod.GetWebsocket_URL_Protocol(this.isServerPrimary) + this.ServerAddress.Trim() + ":" + this.ServerPort.Trim();
        Log4Net.WriteLog("On Login For License Checking:     Creating WebSocket Connection with URL:  " + str, LogType.Info);
        LicenseHandler_WebSocketClass.webSocketObj = new WebSocket(str);
        LicenseHandler_WebSocketClass.webSocketObj.OnOpen += (EventHandler) ((sender, e) => this.onConnectionOpen_Rbw());
        LicenseHandler_WebSocketClass.webSocketObj.OnMessage += (EventHandler<MessageEventArgs>) ((sender, e) => this.onMessageProcess_Rbw(e.Data));
        LicenseHandler_WebSocketClass.webSocketObj.OnError += (EventHandler<WebSocketSharp.ErrorEventArgs>) ((sender, e) => this.onConnectionError_Rbw(e));
        LicenseHandler_WebSocketClass.webSocketObj.OnClose += (EventHandler<CloseEventArgs>) ((sender, e) => this.onConnectionClose_Rbw(e));
        LicenseHandler_WebSocketClass.webSocketObj.Connect();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// On WebSocket "Message Received" Response Handler.
    /// </summary>
    private void onMessageProcess_Rbw(string Data)
    {
      if (this.isMsgProcessing)
        return;
      this.isMsgProcessing = true;
      try
      {
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Rbw WebSocket Message: [ " + Data + " ] ", LogType.Info);
        // Each message is an envelope whose Type selects the handler and whose Value holds the
        // payload; for a login response that payload is deserialized a second time.
        csJsonObject csJsonObject = JsonConvert.DeserializeObject<csJsonObject>(Data);
        if (csJsonObject.Type == JsonRequests.LOGIN_RESPONSE.ToString())
        {
          Login_Response loginResponse = JsonConvert.DeserializeObject<Login_Response>(csJsonObject.Value.ToString());
          this.csController_Parent.mainSettings.UserID_Main = loginResponse.UserID;
          string rainbowDockVersionFilePath = loginResponse.RainbowDock_Version_File_Path;
          string dockfilesZipUrlPath = loginResponse.RainbowDockFiles_ZIP_URL_Path;
          // The update paths are rewritten and stored before IsSuccess is checked, so they are set
          // even when the login fails.
          this.Apply_LatestVersionFile_And_UpdatedZipFiles_Path(rainbowDockVersionFilePath, dockfilesZipUrlPath);
          string str = JsonConvert.SerializeObject((object) loginResponse.LicenseResponseObj);
          Log4Net.WriteLog("For Connection OnloginLicenseCheck : LOGIN_RESPONSE: License Status ( LicenseResponse_JsonObject )  =  [ " + str + " ]", LogType.Info);
          // A success hands the whole response to the controller. A NotFound error fails the login
          // with resource string MsgStr025, and any other error uses MsgStr003.
          if (loginResponse.IsSuccess)
          {
            Log4Net.WriteLog("Rainbow Server, IsSuccess [ true ]", LogType.Info);
            this.csController_Parent.RainbowServer_onLoginSuccessful(loginResponse);
          }
          else if (!loginResponse.IsSuccess && loginResponse.Error == ErrorMessages.NotFound.ToString())
          {
            Log4Net.WriteLog("Rainbow Server, IsSuccess [ false ] Error [ NotFound ]. Could not get User [ " + loginResponse.Username + " ] from dock server. Invalid Agent.", LogType.Info);
            string resourcestringsFromResources = ResourceStrings.GetStr_FromResources("MsgStr025");
            this.csController_Parent.MainLogin_Failed(resourcestringsFromResources);
          }
          else
          {
            Log4Net.WriteLog("Rainbow Server, IsSuccess [ false ] Error [ " + loginResponse.Error + " ]", LogType.Info);
            string resourcestringsFromResources = ResourceStrings.GetStr_FromResources("MsgStr003");
            this.csController_Parent.MainLogin_Failed(resourcestringsFromResources);
          }
        }
        else if (csJsonObject.Type == JsonRequests.HRT_BEAT_REQUEST.ToString())
          this.LastTime_HRT_BEAT_Received = DateTime.Now;
        else if (csJsonObject.Type == JsonRequests.USERSETTINGS.ToString())
          this.csController_Parent.Set_AllUsersSettings_FromServer(JsonConvert.DeserializeObject<System.Collections.Hashtable>(csJsonObject.Value.ToString()));
        else if (csJsonObject.Type.StartsWith("BLF"))
        {
          // Any type that starts with "BLF" goes whole to the BLF tab controller, reached through
          // FormMain's static controller and not through csController_Parent; other types are
          // ignored.
          FormMain.controller.BLFTab_Controller.onMessageProcess_Rbw_ForBLF(csJsonObject);
        }
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
      finally
      {
        // Cleared in finally, so an exception in a handler does not block later messages.
        this.isMsgProcessing = false;
      }
    }
    /// <summary>
    /// On WebSocket Connection Open Response Handler.
    /// </summary>
    private void onConnectionOpen_Rbw()
    {
      try
      {
        // Leaves broken-link reconnection mode; only a later drop from Open turns it on again.
        this.isReconnectorAllowd_OnConnectionBroken = false;
        this.connection = WebSocketConnectionState.Open;
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Rbw Connection Opened:" + LicenseHandler_WebSocketClass.LocalEndPoint_Rbw(), LogType.Info);
        // The login goes out with connection type 0 as soon as the link opens; the reply arrives
        // in onMessageProcess_Rbw.
        this.Send_RbwLoginMsg(this.csController_Parent.mainSettings.Username_Main, 0);
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// On WebSocket Connection "Error" Response Handler.
    /// </summary>
    private void onConnectionError_Rbw(WebSocketSharp.ErrorEventArgs e)
    {
      try
      {
        // The order matters. First an Open link becomes Broken. Then, unless broken-link
        // reconnection is active, a Connecting attempt is marked Failed or Closed. The state stays
        // Connecting only when a reconnect of a broken link failed, and only then does
        // Websocket_FailedConnection run.
        this.Websocket_BrokenConnection_SetReconnection();
        if (!this.isReconnectorAllowd_OnConnectionBroken)
          this.Websocket_FailedConnection_ToServer();
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : WebSocket Error: " + e.Message, LogType.Info);
        Log4Net.WriteLog("Error ouccured in websocket connection. [ " + e.Message + " ]", LogType.Info);
        if (this.connection != WebSocketConnectionState.Connecting)
          return;
        this.Websocket_FailedConnection();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// On WebSocket Connection "Closed" Response Handler.
    /// </summary>
    private void onConnectionClose_Rbw(CloseEventArgs e)
    {
      try
      {
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Close: " + e.Reason, LogType.Info);
        // These are the same state steps as in the error handler; error and close can both fire
        // for one failure, and each runs them.
        this.Websocket_BrokenConnection_SetReconnection();
        if (!this.isReconnectorAllowd_OnConnectionBroken)
          this.Websocket_FailedConnection_ToServer();
        string webSocketReason = GenericMethod.GetWebSocket_Reason(e.Reason);
        Log4Net.WriteLog("Websocket connection closed. [ " + webSocketReason + " ]", LogType.Info);
        // Connecting: a reconnect of a broken link failed. Closed: the four login attempts
        // (primary, primary, secondary, secondary) are used up. Either ends the session.
        if (this.connection != WebSocketConnectionState.Connecting && this.connection != WebSocketConnectionState.Closed)
          return;
        this.Websocket_FailedConnection();
        string resourcestringsFromResources = ResourceStrings.GetStr_FromResources("MsgStr015");
        // The login-failure message is raised only when the reason contains both "exception" and
        // "connecting", matched case-sensitively.
        if(!e.Reason.Contains("exception") || !e.Reason.Contains("connecting"))
          return;
        string str = ResourceStrings.GetStr_FromResources("MsgStr014");
        this.csController_Parent.MainLogin_Failed(str);
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// Close WebSocket Connection from DockServer
    /// </summary>
    public void CloseWebSocketConnection_Rbw()
    {
      try
      {
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Closing  webSocket.", LogType.Info);
        // Only a live socket is closed; a dead one is dropped without Close.
        if (LicenseHandler_WebSocketClass.webSocketObj != null && LicenseHandler_WebSocketClass.webSocketObj.IsAlive)
        {
          LicenseHandler_WebSocketClass.webSocketObj.Close();
          LicenseHandler_WebSocketClass.webSocketObj = (WebSocket) null;
        }
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
      // The field is cleared even when Close threw, so the senders do nothing until the next
      // connect creates a socket.
      LicenseHandler_WebSocketClass.webSocketObj = (WebSocket) null;
    }
    /// <summary>
    /// Request Failed due to Connection Failure.
    /// </summary>
    public void Websocket_FailedConnection()
    {
      try
      {
        // Does nothing while FormMain reports that the application is closing.
        if (FormMain.isClosing_OnExit)
          return;
        FormMain.controller.CloseAll_Rbw();
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    // Send Login Request to RainbowDockServer
    private void Send_RbwLoginMsg(string username, int Connection_Type)
    {
      try
      {
        // Returns silently when there is no socket, so this login request is not sent.
        if (LicenseHandler_WebSocketClass.webSocketObj == null)
          return;
        Login_Request Obj = new Login_Request();
        Obj.ConnectionType = Connection_Type;
        Obj.Username = username;
        Obj.AppName = "RainbowDock";
        Obj.AppVersion = GenericMethod.Get_AppVersion_Current();
        // The request is wrapped in the same Type/Value envelope used for incoming messages, with
        // Type LOGIN_REQUEST.
        string json = JsonConvert.SerializeObject((object) new csJsonObject(JsonRequests.LOGIN_REQUEST.ToString(), (object) Obj));
        LicenseHandler_WebSocketClass.webSocketObj.Send(json);
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Rbw WebSocket Message Sent 'Login_Request'", LogType.Info);
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// Send Messages to RainbowDockServer
    /// </summary>
    public void Send_MsgToServer(string MsgType, object objClassRequest)
    {
      try
      {
        if (LicenseHandler_WebSocketClass.webSocketObj == null)
          return;
        // The caller supplies the Type string, and the request object becomes the Value.
        string json = JsonConvert.SerializeObject((object) new csJsonObject(MsgType, objClassRequest));
        LicenseHandler_WebSocketClass.webSocketObj.Send(json);
        Log4Net.WriteLog("For Connection OnloginLicenseCheck : Rbw WebSocket Message Sent:  MsgType [ " + MsgType + " ] msg [ " + json + " ] ", LogType.Info);
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// Start HeartBeat Thread.
    /// </summary>
    private void Start_Rbw_HRT_BEAT()
    {
      try
      {
        // Stop zeroes the token so any running loop exits at its next check. The new token comes
        // from the current ticks, so only the new loop matches it.
        this.Stop_Rbw_HRT_BEAT();
        this.ThreadRuntime_Last = DateTime.Now;
        LicenseHandler_WebSocketClass.Rbw_HRT_BEAT_ThreadID = DateTime.Now.Ticks;
        this.thread_Rbw_HRT_BEAT = new Thread(new ParameterizedThreadStart(this.Rbw_Connection_Handler));
        this.thread_Rbw_HRT_BEAT.Start((object) LicenseHandler_WebSocketClass.Rbw_HRT_BEAT_ThreadID);
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    /// <summary>
    /// Stop HeartBeat Thread.
    /// </summary>
    public void Stop_Rbw_HRT_BEAT()
    {
      try
      {
        LicenseHandler_WebSocketClass.Rbw_HRT_BEAT_ThreadID = 0L;
      }
      catch (Exception)
      {
        Log4Net.WriteLog("For Connection OnloginLicenseCheck :  Exception Ignored", LogType.Info);
      }
    }
    /// <summary>
    /// HeartBeat Thread Execution Loop.
    /// </summary>
    private void Rbw_Connection_Handler(object obj)
    {
      try
      {
        // The token is captured once and compared with the static field on every pass.
        long num1 = (long) obj;
        while (num1 == LicenseHandler_WebSocketClass.Rbw_HRT_BEAT_ThreadID)
        {
          try
          {
            //thread has slept means someone put the pc on sleeping mode so after sleeping for 20s
            Thread.Sleep(10000);
            // With the 10-second sleep the gap is normally about 10 seconds. A gap of 60 or more
            // means the thread was suspended, so the loop waits another 20 seconds before acting.
            double totalSeconds = DateTime.Now.Subtract(this.ThreadRuntime_Last).TotalSeconds;
            if (totalSeconds >= 60.0)
            {
              Log4Net.WriteLog("Licensing Timer: Timer did not executed since last [ " + (object) totalSeconds + " ] Seconds. so sleep for 20s before further execution.", LogType.Info);
              Thread.Sleep(20000);
              this.ThreadRuntime_Last = DateTime.Now;
            }
            else
              this.ThreadRuntime_Last = DateTime.Now;
            // The token is checked again after sleeping, so a loop stopped during the sleep does
            // nothing more.
            if (num1 == LicenseHandler_WebSocketClass.Rbw_HRT_BEAT_ThreadID)
            {
              // The branches run in priority order, and each reconnect branch continues, so no
              // heartbeat goes out on that pass. Failed raises the attempt number and connects
              // again; e.g. a failure on attempt 2 makes it 3, the secondary server.
              if(DateTime.Now.Subtract(this.ThreadRuntime_Last).TotalSeconds < 60.0 && 
                 this.connection == WebSocketConnectionState.Failed)
              {
                ++this.ServerConnectionAttempt;
                Log4Net.WriteLog("Licensing Timer: 1- WebSocket Connection To RainbowStreamingServer : Websocket  ServerConnectionAttempt [ " + (object) this.ServerConnectionAttempt + " ] ConnectionState [ Failed ] Started. ", LogType.Info);
                this.Rbw_ThreadMain_OnloginLicenseCheck = new Thread(new ThreadStart(this.WebSocketClientforAuthentication));
                this.Rbw_ThreadMain_OnloginLicenseCheck.Start();
                continue;
              }
              else if (DateTime.Now.Subtract(this.ThreadRuntime_Last).TotalSeconds < 60.0 && 
                       this.isReconnectorAllowd_OnConnectionBroken && 
                       (this.AllowNextAttempt && !this.IsExecutingToAlreadyConnected_BrokenConnection))
              {
                // Runs only in broken-link mode with no reconnect in flight; the in-flight flag is
                // set here and cleared by that attempt's error or close.
                Log4Net.WriteLog("Licensing Timer: 2- WebSocket Connection To RainbowStreamingServer : Websocket ConnectionState [ Broken ] Reconnect Attempt [ " + (object) this.ReconnectionAttemptCount + " ] Started. ", LogType.Info);
                this.IsExecutingToAlreadyConnected_BrokenConnection = true;
                this.ReconnectionAttemptCount = 1;
                this.Rbw_ThreadMain_OnloginLicenseCheck = new Thread(new ThreadStart(this.WebSocketClientforAuthentication));
                this.Rbw_ThreadMain_OnloginLicenseCheck.Start();
                continue;
              }
              else if (DateTime.Now.Subtract(this.ThreadRuntime_Last).TotalSeconds < 60.0)
              {
                // This check ignores the connection state, so it also fires after the attempts end
                // in Closed. Each connect resets the timestamp, so it fires about once every 60
                // seconds of silence.
                if (DateTime.Now.Subtract(this.LastTime_HRT_BEAT_Received).TotalSeconds >= 60.0)
                {
                  Log4Net.WriteLog("Licensing Timer: 3- WebSocket Connection To RainbowStreamingServer : LastTime_HRT_BEAT_Received Time > 60 Seconds.", LogType.Info);
                  this.Rbw_ThreadMain_OnloginLicenseCheck = new Thread(new ThreadStart(this.WebSocketClientforAuthentication));
                  this.Rbw_ThreadMain_OnloginLicenseCheck.Start();
                  continue;
                }
              }
              // Heartbeats go out only on a live socket; incoming HRT_BEAT_REQUEST messages
              // refresh the silence timestamp.
              if (DateTime.Now.Subtract(this.ThreadRuntime_Last).TotalSeconds < 60.0 && 
                  LicenseHandler_WebSocketClass.webSocketObj != null && 
                  LicenseHandler_WebSocketClass.webSocketObj.IsAlive)
              {
                string json = JsonConvert.SerializeObject((object) new csJsonObject(JsonRequests.HRT_BEAT_REQUEST.ToString(), (object) string.Empty));
                Log4Net.WriteLog("Licensing Timer: Sending HRT_BEAT To Rainbow Dock Server:" + json + " From:" + LicenseHandler_WebSocketClass.LocalEndPoint_Rbw(), LogType.Info);
                LicenseHandler_WebSocketClass.webSocketObj.Send(json);
              }
            }
          }
          catch (Exception ex)
          {
            // The inner catch keeps the loop running after a failed pass.
            Log4Net.WriteLog(ex.ToString(), LogType.Error);
          }
        }
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    private void SetDockServer()
    {
      try
      {
        // Attempts 1 and 2 go to the primary, 3 and 4 to the secondary, and any other value to the
        // primary.
        if (this.ServerConnectionAttempt == 3 || this.ServerConnectionAttempt == 4)
        {
          this.isServerPrimary = false;
          this.ServerAddress = this.csController_Parent.mainSettings.DockServerAddress_Secondary.Trim();
          this.ServerPort = this.csController_Parent.mainSettings.DockServerPort_Secondary.Trim();
        }
        else
        {
          this.isServerPrimary = true;
          this.ServerAddress = this.csController_Parent.mainSettings.DockServerAddress_Primary.Trim();
          this.ServerPort = this.csController_Parent.mainSettings.DockServerPort_Primary.Trim();
        }
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    private void Websocket_FailedConnection_ToServer()
    {
      try
      {
        // Acts only on an attempt still in Connecting; drops of an open link are handled in
        // Websocket_BrokenConnection_SetReconnection.
        if (this.connection != WebSocketConnectionState.Connecting)
          return;
        Log4Net.WriteLog("WebSocket Connection To RainbowStreamingServer : New State [Failed]  Old State [Connecting] ", LogType.Info);
        // A failure on attempts 1 to 3 becomes Failed, so the loop retries with the next number:
        // primary, primary, secondary, secondary. A failure on attempt 4 sets Closed and resets
        // the counter to 1, which stops the loop's Failed branch.
        if (this.ServerConnectionAttempt < 4)
        {
          this.connection = WebSocketConnectionState.Failed;
          Log4Net.WriteLog("Failed to connect to RainbowStreamingServer: isServerPrimary [ " + this.isServerPrimary.ToString() + " ]  WebSocket Server [ " + this.ServerAddress + " ]  Port [ " + this.ServerPort + " ] ", LogType.Info);
          Log4Net.WriteLog( "WebSocket Connection To RainbowStreamingServer : Websocket ConnectionState [ Failed ] ServerConnectionAttempt [ " + (object) this.ServerConnectionAttempt + " ] Ended. ", LogType.Info);
        }
        else
        {
          this.connection = WebSocketConnectionState.Closed;
          Log4Net.WriteLog("WebSocket Connection To RainbowStreamingServer : Websocket 4 ServerConnectionAttempt are done. No more further attempt.", LogType.Info);
          this.ServerConnectionAttempt = 1;
        }
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    private void Websocket_BrokenConnection_SetReconnection()
    {
      try
      {
        // Only a drop from Open enters broken-link mode, which permits the next reconnect and
        // resets the reconnect counter.
        if (this.connection == WebSocketConnectionState.Open)
        {
          Log4Net.WriteLog("WebSocket Connection To RainbowStreamingServer : New State [Broken]  Old State [Connected] ", LogType.Info);
          this.connection = WebSocketConnectionState.Broken;
          this.isReconnectorAllowd_OnConnectionBroken = true;
          this.AllowNextAttempt = true;
          this.ReconnectionAttemptCount = 1;
        }
        // The rest applies only when a broken-link reconnect was in flight.
        if (!this.IsExecutingToAlreadyConnected_BrokenConnection)
          return;
        // The counter minus one is logged as the finished attempt; at 5 or more, broken-link mode
        // ends and the state becomes Closed.
        int connectionAttemptCount = this.ReconnectionAttemptCount;
        --connectionAttemptCount;
        Log4Net.WriteLog("WebSocket Connection To RainbowStreamingServer : Websocket ConnectionState [ Broken ] Reconnect Attempt [ " + (object) connectionAttemptCount + " ] Ended. ", LogType.Info);
        if (connectionAttemptCount >= 5)
        {
          Log4Net.WriteLog("WebSocket Connection To RainbowStreamingServer : Websocket 5 Reconnection Attempts are done. No more further attempt.", LogType.Info);
          this.isReconnectorAllowd_OnConnectionBroken = false;
          this.AllowNextAttempt = false;
          this.ReconnectionAttemptCount = 1;
          this.connection = WebSocketConnectionState.Closed;
        }
        // Cleared so that the loop may start the next reconnect.
        this.IsExecutingToAlreadyConnected_BrokenConnection = false;
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
    private void Apply_LatestVersionFile_And_UpdatedZipFiles_Path(
      string VerFilePath,
      string ZipFilesPath)
    {
      try
      {
        // ToLower runs before the blank check, so a null path throws; the catch logs it and
        // neither static is assigned.
        string str1 = VerFilePath.ToLower();
        if(!string.IsNullOrWhiteSpace(VerFilePath))
        {
          // Every ".txt" is replaced, e.g. "Ver.TXT" becomes "ver_v2.txt"; a blank path is stored
          // lowercased but otherwise unchanged.
          str1 = str1.Replace(".txt", "_v2.txt");
          Log4Net.WriteLog("RainbowDock Version File Path Hardcoded Changed: From [ " + VerFilePath + " ] To [ " + str1 + " ]", LogType.Info);
        }
        string str2 = ZipFilesPath.ToLower();
        if(!string.IsNullOrWhiteSpace(ZipFilesPath))
        {
          // e.g. "Files/Dock.ZIP" becomes "files/dock_v2.zip".
          str2 = str2.Replace(".zip", "_v2.zip");
          Log4Net.WriteLog("RainbowDock Updated Files Path Hardcoded Changed: From [ " + ZipFilesPath + " ] To [ " + str2 + " ]", LogType.Info);
        }
        // Stored in AutoLoginHandlerClass statics, where the update check reads them.
        AutoLoginHandlerClass.RainbowDock_Version_File_Path = str1;
        AutoLoginHandlerClass.RainbowDockFiles_ZIP_URL_Path = str2;
      }
      catch (Exception ex)
      {
        Log4Net.WriteLog(ex.ToString(), LogType.Error);
      }
    }
  }
}
