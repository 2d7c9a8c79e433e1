/*
 * Keeps one process-wide SignalR connection to the "ChatHub" hub and uses it to broadcast change
 * notifications as plain strings. InitializeSignalR builds and starts the connection and stores
 * its URL. isConnection creates the connection on first use. ConnectionID and sendMessage call
 * isConnection and then startConnection to retry when it is not connected. Because connection,
 * chatHubProxy and the stored URL are static, every caller shares them, and once a connection
 * exists the URL passed to later calls is ignored.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.AspNet.SignalR.Client;
using Valmetor.Core.Utilities;

namespace Valmetor.Core.SignalR
{
    public static class Realtime
    {
        public static HubConnection connection;
        public static IHubProxy chatHubProxy;
        public static bool startBroadcastMessage = false;
        static string _urlServerSignalR = "";

        public static async Task<bool> InitializeSignalR(string urlServerSignalR)
        {
            try
            {
                if (StringExtensions.IsEmpty(urlServerSignalR))
                {
                    // An empty URL falls back to a fixed default server, so callers that pass ""
                    // still get a connection.
                    urlServerSignalR = "http://lanvirix.example/";
                }
                // Stored so that sendMessage, which takes no URL, can pass it on to isConnection.
                _urlServerSignalR = urlServerSignalR;
                connection = new HubConnection(urlServerSignalR);
                chatHubProxy = connection.CreateHubProxy("ChatHub");

                await connection.Start();
                return await Task.FromResult(true);
            }
            catch (Exception ex)
            {
                // Failures, including a failed Start, reach the caller instead of returning false;
                // by then connection and chatHubProxy have already been replaced, so later calls
                // see an existing but unconnected connection.
                throw ex;
            }
        }

        public static async Task<bool> startConnection()
        {
            try
            {
                await connection.Start();
                return await Task.FromResult(true);
            }
            catch (Exception ex)
            {
                // Unlike InitializeSignalR, failures here are logged and reported as false; if no
                // connection was ever created, the null access also ends up here.
                LogActions.LogAction(ex);
                return false;
            }
        }

        public static async Task<bool> isConnection(string urlCustom)
        {
            if (connection == null)
            {
                // Only the URL of the first call is used; an exception from InitializeSignalR is
                // not caught here and reaches the caller.
                await InitializeSignalR(urlCustom);
            }
            if (connection == null) return false;
            return connection.State == ConnectionState.Connected;
        }

        public static async Task<string> ConnectionID(string urlServerSignalR)
        {
            if (await isConnection(urlServerSignalR))
            {
                return await Task.FromResult(connection.ConnectionId);
            }
            // When not connected, one restart is tried, and an empty string is returned if it
            // fails.
            if (await startConnection())
            {
                return await Task.FromResult(connection.ConnectionId);
            }

            return string.Empty;
        }

        /// <summary>
        ///     Send message to server
        /// </summary>
        /// <param name="syncType"></param>
        /// <returns></returns>
        public static async Task<bool> sendMessage(SignalRSyncType syncType)
        {
            try
            {
                {
                    var message = "";
                    // Each listed enum member maps to a message with the same name; any other
                    // value leaves message empty, and the HasValue check then skips sending.
                    switch (syncType)
                    {
                        case SignalRSyncType.data_change_config:
                            message = "data_change_config";
                            break;
                        case SignalRSyncType.data_change_customer:
                            message = "data_change_customer";
                            break;
                        case SignalRSyncType.data_change_appointment:
                            message = "data_change_appointment";
                            break;
                        case SignalRSyncType.data_change_employee:
                            message = "data_change_employee";
                            break;
                        case SignalRSyncType.data_change_product:
                            message = "data_change_product";
                            break;
                        case SignalRSyncType.data_change_ticket:
                            message = "data_change_ticket";
                            break;
                        case SignalRSyncType.data_change_signin:
                            message = "data_change_signin";
                            break;
                        case SignalRSyncType.form_service:
                            message = "form_service";
                            break;
                        case SignalRSyncType.form_new_service:
                            message = "form_new_service";
                            break;
                        case SignalRSyncType.form_product:
                            message = "form_product";
                            break;
                    }
                    if (message.HasValue())
                    {
                        // The ID is read once here and reused for both sends below, so if
                        // ConnectionID could not connect, the empty string is sent even when the
                        // later restart succeeds.
                        var connectionID = await ConnectionID(_urlServerSignalR);
                        if (await isConnection(_urlServerSignalR))
                        {
                            // The server hub method receives the sender's connection ID and the
                            // message name.
                            await chatHubProxy.Invoke("SendMessage", connectionID, message);
                            return true;
                        }
                        if (await startConnection())
                        {
                            await chatHubProxy.Invoke("SendMessage", connectionID, message);
                            return true;
                        }
                        // Both the check and the restart failed, so control falls through to
                        // return false.
                        Console.Write("Connection is not established. Please wait...");
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
