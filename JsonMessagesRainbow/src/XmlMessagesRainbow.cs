/*
 * Defines the numeric codes exchanged between client and server: database update actions, message
 * types for login, meetings, user and BLF settings, keep-alive and exit, and an error code. Both
 * sides must agree on each number, so changing or reordering members alters what is sent.
 */
#region Using directives

using System;
using System.Windows;
using System.Net.Sockets;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using JsonMessagesRainbow;

using LogApp;

#endregion //Using directives

#region Object Serialization
namespace JsonMessagesRainbow
{
    /// <summary>
    /// Values run from ADD_QUEUE = 0 to NACK = 8 in declaration order, so inserting a member
    /// renumbers every member after it.
    /// </summary>
    public enum DBUpdateRequests
    {
        ADD_QUEUE,
        UPDATE_QUEUE,	
        DELETE_QUEUE,
        ADD_AGENT,
        UPDATE_AGENT,
        DELETE_AGENT,
        ABSENCE_LIST,
        ACK,
        NACK
    }
    public enum JsonRequests
    {
        LOGIN,						// 0  Client send to server
        LOGOUT,						// 1  Client send to server
        LOGIN_RESPONSE,				// 2  Server send to client
        LOGIN_RESPONSE_AGENT,		// 3  RougeUCApplicationAgent send to CM
        REQUEST_SETTINGS,			// 4  CM send to ACD Server (REST: GET at URI - "Settings/AgentSettings/[AccountId]/[AgentId]"
        LOGOUT_SUCCESS,				// 5
        INVALID_PARAM,				// 6  Server send to Agent
        START_MEETING,				// 7  Server send to Agent
        STOP_MEETING,				// 8  Server send to Agent
        // Names the client sends (the name is the wire Type, so each has its own value):
        LOGIN_REQUEST,				// 9  Client send to server (dock login)
        HRT_BEAT_REQUEST,			// 10 Both ways on the dock link. To check connection state.
        Request_Rbw_UserSettings,	// 11 Client send to server: publish my Rbw_UserSetting
        
        FORCED_LOGOUT = 30,			// 30 Server send to Agent after new login request
        STATUS,						// 31 Server send to client (Supervisor). Contains list of available queues

		USERSETTINGS,				// 32 ALl user setting methods

        BLF_GET_APPSETTINGS = 40,         // Request to get applicatin Settings from the server; 
        BLF_GET_APPSETTINGS_RESPONCE,     // Respoce to Request to get applicatin Settings from the server; 

        /// <summary>
        /// Counting on from 40, these four updates are 42, 43, 44 and 45; values 46 to 50 are
        /// unassigned (46 is now BLF_UPDATE_GroupsAndUsers).
        /// </summary>
        BLF_UPDATE_ContactsSortBy,        // Request to update contacts to be shown sorted by
        BLF_UPDATE_ShowOnRinging,         // Request to update contact should be shown on ringing state
        BLF_UPDATE_CallControlsState,     // Request to update call control state to show call butto0nhover or else
        BLF_UPDATE_BLFGroupsAndUsers,     // Request to update monitoring groups and user
        BLF_UPDATE_GroupsAndUsers,        // 46 Name the client sends for the same update (own value: the name is the wire Type)


        /// <summary>
        /// GENERAL_GET_UserId follows as 52.
        /// </summary>
        GENERAL_UPDATE_DefaultApplication = 51, // Request to update the value of default application (BLF or Broadcast)
        GENERAL_GET_UserId,               // Request to get User Id.

        HRT_BEAT = 100,				// 100 Server send to Agent. To check connection state. Agent must respond within "Broadcast_Keepalive_Time".
        EXIT						// 101 Agent send this to server while destroying.
    }
    public enum ErrorMessages
    {
        /// <summary>
        /// 404 matches the HTTP not-found status code.
        /// </summary>
        NotFound = 404
    }
}
#endregion //Object Serialization
