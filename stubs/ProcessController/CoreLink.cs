// Stand-in for the link between this program and the core service ("ProcessController"), which
// can't be had here. It carries UDP datagrams of one JSON object each on this machine: the
// program listens at SOLNOLIO_GUI_HOST:SOLNOLIO_GUI_PORT and sends to the core at
// SOLNOLIO_CORE_HOST:SOLNOLIO_CORE_PORT (loopback, 47100 and 47101 by default). The README lists
// the datagram kinds.

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using SolnoLio;

namespace Bramevo.ProcessController.ClientCS
{
    internal static class CoreLink
    {
        private static readonly object _lock = new object();
        private static UdpClient _socket;
        private static IPEndPoint _core;
        private static Thread _reader;
        private static readonly List<EventNotifierWin> _notifiers = new List<EventNotifierWin>();
        private static LogDelegateWindows _log = new LogDelegateWindows("CoreLink");

        internal static ISessionEventHandler sessionHandler;
        internal static ISystemStatusEventHandler systemStatusHandler;
        internal static ApiEventHandler apiHandler;

        internal static IPEndPoint endPoint(string hostSetting, string portSetting, int defaultPort)
        {
            string host = Environment.GetEnvironmentVariable(hostSetting);
            string port = Environment.GetEnvironmentVariable(portSetting);
            return new IPEndPoint(IPAddress.Parse(string.IsNullOrEmpty(host) ? "127.0.0.1" : host),
                string.IsNullOrEmpty(port) ? defaultPort : int.Parse(port));
        }

        internal static void open(IPEndPoint gui, IPEndPoint core)
        {
            lock (_lock)
            {
                _core = core;
                _socket = new UdpClient(gui);
                _reader = new Thread(read) { IsBackground = true, Name = "CoreLink" };
                _reader.Start(_socket);
            }
        }

        internal static void close()
        {
            lock (_lock)
            {
                if (_socket != null)
                {
                    _socket.Close();
                    _socket = null;
                }
            }
        }

        internal static void addNotifier(EventNotifierWin notifier)
        {
            lock (_notifiers)
            {
                _notifiers.Add(notifier);
            }
        }

        // Datagrams sent while the link is closed are dropped, as they would be without a core.
        internal static void send(JObject datagram)
        {
            lock (_lock)
            {
                if (_socket == null)
                {
                    _log.logWarning("Not connected to the core, dropped: " + datagram.ToString(Newtonsoft.Json.Formatting.None));
                    return;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(datagram.ToString(Newtonsoft.Json.Formatting.None));
                _socket.Send(bytes, bytes.Length, _core);
            }
        }

        internal static void sendApiMessage(string originator, string messageid, string type, string context, string content, string session)
        {
            send(new JObject { ["kind"] = "api", ["originator"] = originator, ["messageid"] = messageid,
                ["type"] = type, ["context"] = context, ["content"] = content, ["session"] = session });
        }

        internal static void sendCommand(string op, UserCommandMessage msg)
        {
            JObject map = new JObject();
            foreach (KeyValuePair<string, string> item in msg.getPayloadMap())
            {
                map[item.Key] = item.Value;
            }
            send(new JObject { ["kind"] = "command", ["op"] = op, ["id"] = msg.getId(),
                ["type"] = msg.getUserCmdTypeAsString(), ["status"] = msg.getStatus(),
                ["payload"] = msg.getPayload(), ["map"] = map });
        }

        private static void read(object socket)
        {
            UdpClient udp = (UdpClient)socket;
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] bytes;
                try
                {
                    bytes = udp.Receive(ref from);
                }
                catch (Exception)
                {
                    // The socket was closed by stop().
                    return;
                }
                string text = Encoding.UTF8.GetString(bytes);
                try
                {
                    dispatch(JObject.Parse(text));
                }
                catch (Exception e)
                {
                    _log.logError("Failed to handle datagram from the core " + text + ": " + e.Message);
                }
            }
        }

        private static void dispatch(JObject d)
        {
            switch ((string)d["kind"])
            {
                case "session":
                    SessionEvent.SessionState state = (SessionEvent.SessionState)Enum.Parse(typeof(SessionEvent.SessionState), (string)d["state"], true);
                    using (SessionEvent evt = new SessionEvent(SolnoLioLibPINVOKE.new_SessionEvent((int)state, (string)d["session"] ?? ""), true))
                    {
                        if (sessionHandler != null)
                            SolnoLioLibPINVOKE.ISessionEventHandler_handleSessionEvent(ISessionEventHandler.getCPtr(sessionHandler), SessionEvent.getCPtr(evt));
                    }
                    break;
                case "status":
                    using (SystemStatusEvent evt = new SystemStatusEvent(SolnoLioLibPINVOKE.new_SystemStatusEvent((string)d["status"] ?? ""), true))
                    {
                        if (systemStatusHandler != null)
                            SolnoLioLibPINVOKE.ISystemStatusEventHandler_handleSystemStatusEvent(ISystemStatusEventHandler.getCPtr(systemStatusHandler), SystemStatusEvent.getCPtr(evt));
                    }
                    break;
                case "api":
                    using (SessionMessage msg = new SessionMessage())
                    {
                        msg.originator = (string)d["originator"] ?? "";
                        msg.messageid = (string)d["messageid"] ?? "";
                        msg.type = (string)d["type"] ?? "";
                        msg.context = (string)d["context"] ?? "";
                        msg.content = (string)d["content"] ?? "";
                        msg.session = (string)d["session"] ?? "";
                        if (apiHandler != null)
                            SolnoLioLibPINVOKE.ApiEventHandler_handleApiGuiEvent(ApiEventHandler.getCPtr(apiHandler), SessionMessage.getCPtr(msg));
                    }
                    break;
                case "apiConnection":
                    if (apiHandler is IApiEventHandler)
                        ((IApiEventHandler)apiHandler).fireApiConnectionStatusChangedEvent(new ApiConnectionStatusEvent(
                            (ApiConnectionStatus)Enum.Parse(typeof(ApiConnectionStatus), (string)d["status"], true)));
                    break;
                case "injectDialog":
                    if (apiHandler is IApiEventHandler)
                        ((IApiEventHandler)apiHandler).fireInjectDialogStatusEvent(new InjectDialogStatusEvent(
                            (InjectDialogStatus)Enum.Parse(typeof(InjectDialogStatus), (string)d["status"], true)));
                    break;
                case "command":
                    dispatchCommand(d);
                    break;
                default:
                    _log.logError("Unknown datagram kind from the core: " + d.ToString(Newtonsoft.Json.Formatting.None));
                    break;
            }
        }

        private static void dispatchCommand(JObject d)
        {
            UserCommandType type = (UserCommandType)Enum.Parse(typeof(UserCommandType), (string)d["type"], true);
            using (UserCommandMessage msg = new UserCommandMessage(type))
            {
                if (d["id"] != null)
                    msg.setId((string)d["id"]);
                msg.setStatus((string)d["status"] ?? "");
                msg.setPayload((string)d["payload"] ?? "");
                if (d["map"] is JObject map)
                {
                    foreach (KeyValuePair<string, JToken> item in map)
                    {
                        msg.setValue(item.Key, (string)item.Value);
                    }
                }

                EventNotifierWin[] notifiers;
                lock (_notifiers)
                {
                    notifiers = _notifiers.ToArray();
                }
                foreach (EventNotifierWin notifier in notifiers)
                {
                    if ((string)d["op"] == "response")
                        notifier.deliverResponse(msg);
                    else if (notifier.isSubscribed(type))
                        notifier.deliverRequest(msg);
                }
            }
        }
    }
}
