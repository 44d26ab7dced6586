/*
 * Adapters that receive session and transfer callbacks and turn them into C# events on a firer
 * object. Each incoming event is routed through a Hashtable from a state, category or code to a
 * method name, which is found by reflection and invoked; the maps are filled once in the
 * constructor. Transfer events take two hops: the category string picks one of this class's
 * protected process methods, and for status events the numeric code then picks a notify method on
 * the firer. Progress events skip the maps and go straight to the firer. Register and deregister
 * methods only add or remove delegates on the firer's events.
 */
using System.Collections;
using System.Reflection;

namespace SolnoLio
{
    /// <summary>
    /// Translates session begin and end callbacks into calls on the firer's public notify methods,
    /// passing the session id as a string.
    /// </summary>
    public class SessionEventInterpreter : ISessionEventHandler
    {
        private SessionEventFirer sessEvtFirer;
        private Hashtable sessionEventMap;
        private MethodInfo sessEventInvoker;

        public SessionEventInterpreter(SessionEventFirer sEvtFirer)
        {
            this.sessEvtFirer = sEvtFirer;
            initEventMap();
        }

        /// <summary>
        /// Only BEGUN and ENDED have entries; any other state gives a null lookup, so the ToString
        /// call in processSessionEvent throws.
        /// </summary>
        private void initEventMap()
        {
           this.sessionEventMap = new Hashtable();
           this.sessionEventMap.Add(SessionEvent.SessionState.BEGUN, "notifySessionStartEvt");
           this.sessionEventMap.Add(SessionEvent.SessionState.ENDED, "notifySessionEndEvt");
        }

        public override void handleSessionEvent(SessionEvent evt)
        {
            processSessionEvent(evt);
        }

        protected void processSessionEvent(SessionEvent evt)
        {
            // The method is looked up by name on every event and kept in the field; each mapped
            // name must be a public instance method on the firer taking one string argument.
            this.sessEventInvoker = sessEvtFirer.GetType().GetMethod(this.sessionEventMap[evt.getState()].ToString(), BindingFlags.Instance | BindingFlags.Public);
            this.sessEventInvoker.Invoke(this.sessEvtFirer, new object[1] { evt.getSessionId().ToString() });
        }

        /// <summary>
        /// Adds to the firer's start event; the same delegate must be passed to
        /// deregisterForSessionStart to remove it.
        /// </summary>
        public void registerForSessionStart(SessionEventFirer.SessionEventHandler evtHandler)
        {
            this.sessEvtFirer.sessionStartEvent += evtHandler;
        }

        public void registerForSessionStop(SessionEventFirer.SessionEventHandler evtHandler)
        {
            this.sessEvtFirer.sessionEndEvent += evtHandler;
        }

        public void deregisterForSessionStart(SessionEventFirer.SessionEventHandler evtHandler)
        {
            this.sessEvtFirer.sessionStartEvent -= evtHandler;
        }

        public void deregisterForSessionStop(SessionEventFirer.SessionEventHandler evtHandler)
        {
            this.sessEvtFirer.sessionEndEvent -= evtHandler;
        }
    }


    public class TransferEventInterpreter : ICSharpTransferEventHandler
    {
        TransferEventFirer tranEvtFirer;        // TransferEventFirer that get used to fire the C# comptatible event
        private Hashtable transCategoryMap;    // Map between transfer event category to identifier value
        private Hashtable transferEventMap;   // Map between transfer code of transfer type status to event method.
        public MethodInfo categoryInvoker;    // Invoker used to call Transfer Category event.
        public MethodInfo eventInvoker;      //  Invoker to call associated transfer status event.


        ///<summary>
        ///<para>Constructor to initialize the transfer event firer of the TransferAPI.</para>
        ///</summary>
        public TransferEventInterpreter(TransferEventFirer tEvtFirer)
        {
            this.tranEvtFirer = tEvtFirer;
            initCategoryMap();
            initTransferEventMap();
        }

        #region initialization code
        /// <summary>
        /// Category names map to this class's protected process methods, which is why
        /// processTransferEvent searches with NonPublic; a category string not in the map gives a
        /// null lookup and the ToString call throws.
        /// </summary>
        private void initCategoryMap()
        {
           this.transCategoryMap = new Hashtable();
           this.transCategoryMap.Add("event", "processTransferEventEvent");
           this.transCategoryMap.Add("status", "processTransferStatusEvent");
           this.transCategoryMap.Add("error", "processTransferErrorEvent");
        }

        /// <summary>
        /// Keys are uint, so a lookup only matches when getCode returns a uint of the same value;
        /// codes above 12 have no entry and make the lookup throw. Every mapped firer method is
        /// invoked with the transfer id string and the bytes transferred, so each must accept those
        /// two arguments.
        /// </summary>
        private void initTransferEventMap()
        {
            this.transferEventMap = new Hashtable();
            // Codes without a dedicated event still resolve to a method, so they are accepted and
            // passed to notifyNoHandler instead of failing the lookup.
            this.transferEventMap.Add(0u, "notifyNoHandler");
            this.transferEventMap.Add(1u, "notifyTransferStartEvt");
            this.transferEventMap.Add(2u, "notifyNoHandler");
            this.transferEventMap.Add(3u, "notifyNoHandler");
            this.transferEventMap.Add(4u, "notifyNoHandler");
            this.transferEventMap.Add(5u, "notifyNoHandler");
            this.transferEventMap.Add(6u, "notifyNoHandler");
            this.transferEventMap.Add(7u, "notifyNoHandler");
            this.transferEventMap.Add(8u, "notifyNoHandler");
            this.transferEventMap.Add(9u, "notifyNoHandler");
            // Codes 10, 11 and 12 end a transfer as failed, cancelled or complete; code 1 starts
            // it.
            this.transferEventMap.Add(10u, "notifyTransferFailEvt");
            this.transferEventMap.Add(11u, "notifyTransferCancelEvt");
            this.transferEventMap.Add(12u, "notifyTransferCompleteEvt");
        }
        #endregion
        //**************************************************************************************
        #region Event handler implementation
        public override void handleTransferEventForCSharp(AppTransferEvent evt)
        {
           // Resolves the category through the map and invokes the matching process method on this
           // instance with the same event.
           this.processTransferEvent(evt);
        }

        public override void handleTransferProgressEventForCSharp(AppTransferProgressEvent evt)
        {
           this.processTransferProgressEvent(evt);
        }
        #endregion
        //**************************************************************************************
        #region Event processing
        protected void processTransferEvent(AppTransferEvent evt)
        {
            //* Setup the categoryMap hash table to find the event structure for the correct category
            this.categoryInvoker = GetType().GetMethod(this.transCategoryMap[evt.getEventCategoryAsString()].ToString(), BindingFlags.Instance | BindingFlags.NonPublic);
            //* Now invoke the event call for the correct cateogry call
            this.categoryInvoker.Invoke(this, new object[1] { evt });
        }
        //**************************************************************************************
        protected void processTransferProgressEvent(AppTransferProgressEvent evt)
        {
           // Progress events bypass both maps and are handed to the firer unchanged.
           this.tranEvtFirer.notifyTransferProgressEvt(evt);
        }
        //**************************************************************************************
        protected void processTransferEventEvent(AppTransferEvent evt)
        {
            // Among "event" category events only code 2 is forwarded, as a file notification with
            // the code message and transfer id; all other codes in this category are dropped.
            if (evt.getCode() == 2u)
            {
                this.tranEvtFirer.notifyTransferFileEvt(evt.getCodeMessage(), evt.getTransferId().toString());
            }
        }
        //**************************************************************************************
        protected void processTransferStatusEvent(AppTransferEvent evt)
        {
            // Status events are resolved by code through transferEventMap; error category events
            // go to processTransferErrorEvent, which has an empty body, so they raise nothing.
            processTransferStatusEventNormal(evt);
        }
        //**************************************************************************************
        protected void processTransferErrorEvent(AppTransferEvent evt) { }
        //**************************************************************************************
        protected void processTransferStatusEventNormal(AppTransferEvent evt)
        {
            //* Setup the eventMap hash table to find the event structure for the correct status
            this.eventInvoker = tranEvtFirer.GetType().GetMethod(this.transferEventMap[evt.getCode()].ToString(), BindingFlags.Instance | BindingFlags.Public);
            //* Now invoke the event for the corrent status
            this.eventInvoker.Invoke(this.tranEvtFirer, new object[2] { evt.getTransferId().toString(), evt.getBytesTransferred()});
        }
        #endregion
        //**************************************************************************************
        #region Transfer Event Register and Deregister
        public void registerForTransferStart(TransferEventFirer.TransferEventHandler evtHandler)
        {
           // Each register method only subscribes to the firer's event; no unsubscribe counterpart
           // is provided here for transfer events.
           this.tranEvtFirer.TransferStartEvent += evtHandler;
        }

        public void registerForTransferFail(TransferEventFirer.TransferEventHandler evtHandler)
        {
           this.tranEvtFirer.TransferFailEvent += evtHandler;
        }

        public void registerForTransferCancel(TransferEventFirer.TransferEventHandler evtHandler)
        {
           this.tranEvtFirer.TransferCancelEvent += evtHandler;
        }

        /// <summary>
        /// Completion uses its own delegate type, TransferCompleteEventHandler, unlike start, fail
        /// and cancel, which share TransferEventHandler.
        /// </summary>
        public void registerForTransferComplete(TransferEventFirer.TransferCompleteEventHandler evtHandler)
        {
           this.tranEvtFirer.TransferCompleteEvent += evtHandler;
        }

        public void registerForTransferFile(TransferEventFirer.TransferFileEventHandler evtHandler)
        {
           this.tranEvtFirer.TransferFileEvent += evtHandler;
        }

        public void registerForTransferProgress(TransferEventFirer.TransferProgressEventHandler evtHandler)
        {
            // Progress subscribers are called from processTransferProgressEvent through the firer,
            // for every progress callback received.
            this.tranEvtFirer.TransferProgressEvent += evtHandler;
        }

        #endregion
    }
}
