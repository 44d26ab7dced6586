/*
 * Lets callers handle user commands with C# delegates instead of overriding the base handlers.
 * Incoming requests are looked up by command type in one table, and responses to sent requests by
 * message id in another. Each table has its own lock. A request handler stays until unsubscribe,
 * while a response callback runs at most once and is then removed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace SolnoLio
{
    public partial class EventNotifierWinCS : EventNotifierWin
    {
        private readonly Object _reqMapLock = new Object();
        /// <summary>
        /// One handler per command type; subscribing the same type again replaces the earlier
        /// handler.
        /// </summary>
        private Hashtable _requestHandlerMap = new Hashtable();

        private readonly Object _respMapLock = new Object();
        /// <summary>
        /// Maps a sent message's id to its callback, one entry per outstanding id.
        /// </summary>
        private Hashtable _responseCallbackMap = new Hashtable();

        public EventNotifierWinCS():base()
        {
        }

        public delegate void UserCommandCallback(UserCommandMessageCS msg);

        public virtual void subscribe(UserCommandType type, UserCommandCallback cb)
        {
            addRequestHandler(type, cb);
            base.subscribe(type);
        }

        public void unsubscribe(UserCommandType type)
        {
            // Only the local handler is removed, so later requests of this type find no handler
            // and are ignored.
            removeRequestHandler(type);
        }

        protected override void handleUserCommandRequest(UserCommandMessage msg)
        {
            UserCommandMessageCS msgCS = new UserCommandMessageCS(msg);
            
            invokeRequestHandler(msgCS);
        }

        protected override void handleUserCommandResponse(UserCommandMessage msg)
        {
            UserCommandMessageCS msgCS = new UserCommandMessageCS(msg);
           
            invokeResponseCallback(msgCS);
            // Removal comes after the call, so a second response with the same id finds no
            // callback.
            removeResponseCallback(msgCS.getId());
        }

        public void sendRequest(UserCommandMessage msg, UserCommandCallback cb)
        {
            // The callback is stored before sending so that a quick response can already find it.
            addResponseCallback(msg, cb);
            base.sendRequest(msg);
        }

        private void invokeResponseCallback(UserCommandMessageCS msg)
        {
            lock (_respMapLock)
            {
                if (_responseCallbackMap.ContainsKey(msg.getId()))
                {
                    UserCommandCallback cb = (UserCommandCallback)_responseCallbackMap[msg.getId()];
                    // The callback runs while the lock is held, so other threads touching this
                    // table wait for it to return.
                    cb(msg);
                }
            }
        }

        private void addResponseCallback(UserCommandMessage msg, UserCommandCallback cb)
        {
            lock (_respMapLock)
            {
                if (_responseCallbackMap.ContainsKey(msg.getId()))
                {
                    // Hashtable.Add throws on an existing key, so a reused id overwrites the older
                    // callback instead.
                    _responseCallbackMap[msg.getId()] = cb;
                }
                else
                {
                    _responseCallbackMap.Add(msg.getId(), cb);
                }
            }
        }

        private void removeResponseCallback(String id)
        {
            lock (_respMapLock)
            {
                if (_responseCallbackMap.ContainsKey(id))
                {
                    _responseCallbackMap.Remove(id);
                }
            }
        }

        private void invokeRequestHandler(UserCommandMessageCS msg)
        {
            lock (_reqMapLock)
            {
                if (_requestHandlerMap.ContainsKey(msg.getUserCommandType()))
                {
                    UserCommandCallback cb = (UserCommandCallback)_requestHandlerMap[msg.getUserCommandType()];
                    // The handler runs under the request lock, so subscribe calls from other
                    // threads wait until it returns.
                    cb(msg);
                }
            }
        }

        private void addRequestHandler(UserCommandType type, UserCommandCallback cb)
        {
            lock (_reqMapLock)
            {
                if (_requestHandlerMap.ContainsKey(type))
                {
                    _requestHandlerMap[type] = cb;
                }
                else
                {
                    _requestHandlerMap.Add(type, cb);
                }
            }
        }

        private void removeRequestHandler(UserCommandType type)
        {
            lock (_reqMapLock)
            {
                if (_requestHandlerMap.ContainsKey(type))
                {
                    _requestHandlerMap.Remove(type);
                }
            }
        }
    }
}
