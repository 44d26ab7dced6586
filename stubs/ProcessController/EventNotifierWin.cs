// Stand-in for the native library's user-command notifier, which can't be had here. Commands
// travel to and from the core over the core connection stand-in (CoreLink).

using System.Collections.Generic;
using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public class EventNotifierWin
    {
        private readonly HashSet<UserCommandType> _subscribed = new HashSet<UserCommandType>();
        private LogDelegateWindows _log = new LogDelegateWindows("EventNotifierWin");

        public EventNotifierWin()
        {
            CoreLink.addNotifier(this);
        }

        public void subscribe(UserCommandType type)
        {
            lock (_subscribed)
            {
                _subscribed.Add(type);
            }
        }

        internal bool isSubscribed(UserCommandType type)
        {
            lock (_subscribed)
            {
                return _subscribed.Contains(type);
            }
        }

        public void publish(UserCommandMessage msg)
        {
            CoreLink.sendCommand("publish", msg);
        }

        public void sendRequest(UserCommandMessage msg)
        {
            CoreLink.sendCommand("request", msg);
        }

        public void sendResponse(UserCommandMessage msg)
        {
            CoreLink.sendCommand("response", msg);
        }

        internal void deliverRequest(UserCommandMessage msg)
        {
            handleUserCommandRequest(msg);
        }

        internal void deliverResponse(UserCommandMessage msg)
        {
            handleUserCommandResponse(msg);
        }

        protected virtual void handleUserCommandRequest(UserCommandMessage msg)
        {
        }

        protected virtual void handleUserCommandResponse(UserCommandMessage msg)
        {
        }

        public virtual void sendInfoNotification(string msg)
        {
            _log.logInfo(msg);
        }
    }
}
