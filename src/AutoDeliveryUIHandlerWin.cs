/*
 * Handles the auto-delivery folder choice on Windows. A notifier subscription for
 * AUTO_DELIVERY_FOLDER_SELECT is made at construction, and processAutoDeliveryFolderSelectEvent
 * opens the folder picker on a copy of the incoming message. The picker calls back twice: the ack
 * handler replies through sendAckResponse, and the result handler checks folder permissions,
 * formats a response and sends it. Both callbacks expect an Object[] whose element 1 is the
 * SessionMessage.
 */
using System;

namespace SolnoLio
{
    class AutoDeliveryUIHandlerWin : AutoDeliveryUIHandler
    {        
        protected MessageFormatterWin _messageFormatter;
        private LogDelegateWindows _log;
        protected EventNotifierWinCS _evtNotifier;

        protected EventHandler _folderResultCallback;
        protected EventHandler _ackCallback;
        /// <summary>
        /// Obtained through FileSelectDialog.getInstance(), the same accessor ApiGuiController
        /// uses.
        /// </summary>
        private FileSelectDialog _folderSelectDialog = FileSelectDialog.getInstance();

        public AutoDeliveryUIHandlerWin(EventHandlerContainer   eventHandlerContainer)
        {
            _evtNotifier = eventHandlerContainer._notifier;
            _log = new LogDelegateWindows("AutoDeliveryUIHandlerWin");
            _messageFormatter = new MessageFormatterWin();

            _folderResultCallback = new EventHandler(handleFileDialogResult);
            _ackCallback = new EventHandler(handleAckResult);

            registerUserCommandCallback();
        }

        private void registerUserCommandCallback()
        {
            _evtNotifier.subscribe(UserCommandType.AUTO_DELIVERY_FOLDER_SELECT, 
                new EventNotifierWinCS.UserCommandCallback(delegateFolderSelectUserEvent));
        }

        /// <summary>
        /// objs[0] must cast to FileSelectResult.Result and objs[1] to SessionMessage; a mismatch
        /// is caught and logged, and no ack is sent.
        /// </summary>
        protected void handleAckResult(Object obj, EventArgs args)
        {
            try
            {
                Object[] objs = (Object[])(obj);
                FileSelectResult.Result result = (FileSelectResult.Result)(objs[0]);
                SessionMessage session = (SessionMessage)(objs[1]);
                this.sendAckResponse(session);
            }
            catch (Exception e)
            {
                _log.logError("Selecting autodelivery folder failed: " + e.Message);
            }
        }

        /// <summary>
        /// The response carries both the picker result and the folderResultHasPermissions verdict;
        /// if anything throws, the error is logged and no response is sent.
        /// </summary>
        protected void handleFileDialogResult(Object obj, EventArgs args)
        {
            try
            {
                Object[] objs = (Object[])(obj);
                FileSelectResult result = (FileSelectResult)(objs[0]);
                SessionMessage session = (SessionMessage)(objs[1]);
                _log.logDebug("Selecting autodelivery folder result: " + result.dialogResult.ToString());
                bool hasPermissions = folderResultHasPermissions(session, result);
                SessionMessage respMsg = _messageFormatter.formatAutoDeliveryFolderRespMsg(session, result, hasPermissions);
                this.sendResponse(respMsg);
            }
            catch (Exception e)
            {
                _log.logError("Selecting autodelivery folder failed: " + e.Message);
            }
        }

        public override void processAutoDeliveryFolderSelectEvent(SessionMessage evt)
        {
            // The picker and its callbacks work on a separate SessionMessage, so assignments to
            // its fields leave evt's fields as they were. Any open picker is closed first so this
            // one replaces it.
            SessionMessage evtMsg = convertToCSharpMsg(evt);
            _folderSelectDialog.closeDialog();
            _folderSelectDialog.showFolderPicker(evtMsg, _ackCallback, _folderResultCallback);
        }

        /// <summary>
        /// Copies six fields into a new SessionMessage; any field not listed keeps the value a
        /// freshly constructed SessionMessage has.
        /// </summary>
        public SessionMessage convertToCSharpMsg(SessionMessage rawMsg)
        {
            SessionMessage csMsg = new SessionMessage();

            csMsg.originator = rawMsg.originator;
            csMsg.messageid = rawMsg.messageid;
            csMsg.type = rawMsg.type;
            csMsg.context = rawMsg.context;
            csMsg.content = rawMsg.content;
            csMsg.session = rawMsg.session;

            return csMsg;
        }
    }
}
