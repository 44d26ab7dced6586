/*
 * Bridges API and user-command events to the tray GUI. Requests from the API event controller open
 * the file/folder picker or a notification bubble, and the user's answers go back to that same
 * controller. The constructor fills the members first and then subscribes to three sources: API
 * events, bubble callbacks and notifier user commands. deregisterAllEvents undoes all three.
 * Injection warnings and the activation prompt run as modal dialogs on thread-pool threads, and
 * the two injection warnings share one lock so they appear one after another.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace SolnoLio
{
    public class ApiGuiController
    {
        /// <summary>
        /// Taken from FileSelectDialog.getInstance() rather than constructed; every picker handler
        /// calls closeDialog on it before showing anything new.
        /// </summary>
        protected FileSelectDialog _fileSelectDialog;
        protected NotificationBubble _bubble;
        /// <summary>
        /// Holds the most recent injection dialog; like _folderInjectionDialog, it is assigned,
        /// shown modally and disposed inside _warningLock.
        /// </summary>
        protected FileInjectionDialog _warningDialog;
        protected FolderInjectionDialog _folderInjectionDialog;
        private LogDelegateWindows _log;
        protected EventHandlerContainer _allEvtHandlers;
        /// <summary>
        /// Created once in initMembers and passed to every showFilePicker/showFolderPicker call:
        /// acks go to handleAckResult, file results to handleFileDialogResult and folder results to
        /// handleFolderDialogResult.
        /// </summary>
        private EventHandler _handleAckResultCB;
        private EventHandler _handleFileResultCB;
        private EventHandler _handleFolderResultCB;
        private StringParser _stringParser = new StringParser();

        /// <summary>
        /// Shared by both injection-warning workers, so when several warnings arrive together their
        /// modal dialogs are shown one at a time. Each response is sent before the next dialog is
        /// built.
        /// </summary>
        private readonly Object _warningLock = new Object();

        public ApiGuiController(
            EventHandlerContainer allEvtHandlers,
            NotifyIcon            notifyIcon
            )
        {
            // Members must exist before any registration, because the handlers hooked up below use
            // _bubble, _fileSelectDialog, _log and the callback delegates as soon as an event
            // arrives.
            initMembers(allEvtHandlers, notifyIcon);

            registerApiEvents();
            registerGuiCallbacks();
            registerEventNotifierEvents();
        }

        private void initMembers(EventHandlerContainer allEvtHandlers, NotifyIcon notifyIcon)
        {
            _allEvtHandlers = allEvtHandlers;

            _log = new LogDelegateWindows("ApiGuiController");

            _fileSelectDialog     = FileSelectDialog.getInstance();
            _bubble               = new NotificationBubble(notifyIcon);

            _handleAckResultCB     = new EventHandler(handleAckResult);
            _handleFileResultCB    = new EventHandler(handleFileDialogResult);
            _handleFolderResultCB  = new EventHandler(handleFolderDialogResult);
        }

        private void registerGuiCallbacks()
        {
            // The bubble's result callback goes to handleFileDialogResult, so bubble answers are
            // reported to the API as file selections; its file-picker callback opens the same
            // picker an API request would.
            _bubble.registerAckCallback(new EventHandler(handleAckResult));
            _bubble.registerResultCallback(new EventHandler(handleFileDialogResult));
            _bubble.registerFilePickerCallback(new EventHandler(handleFilePickerFromBubble));
        }

        private void deregisterGuiCallbacks()
        {
            _bubble.deregisterAckCallback();
            _bubble.deregisterResultCallback();
            _bubble.deregisterFilePickerCallback();
        }

        private void registerApiEvents()
        {
            // Without the API event controller no picker or bubble request reaches this class; the
            // problem is only logged and construction continues.
            if(_allEvtHandlers._apiEvtController != null)
            {
                _allEvtHandlers._apiEvtController.registerForShowFilePickerEvt(
                    new EventHandler(handleShowFilePickerEvt));

                _allEvtHandlers._apiEvtController.registerForShowFolderPickerEvt(
                    new EventHandler(handleShowFolderPickerEvt));

                _allEvtHandlers._apiEvtController.registerForShowDragBubbleEvt(
                    new EventHandler(handleDragBubbleEvt));

                _allEvtHandlers._apiEvtController.registerForShowFileSelectBubbleEvt(
                    new EventHandler(handleFileSelectBubbleEvt));

                _allEvtHandlers._apiEvtController.registerForHideAllEvt(
                    new EventHandler(handleHideAllEvt));

                _allEvtHandlers._apiEvtController.registerForOpenFolderEvt(
                    new EventHandler(handleOpenFolderEvt));
            }
            else
            {
                _log.logError("Api Interpreter has not been initialized");
            }
        }

        private void deregisterApiEvents()
        {
            if (_allEvtHandlers._apiEvtController != null)
            {
                _allEvtHandlers._apiEvtController.deregisterForShowFilePickerEvt(
                    new EventHandler(handleShowFilePickerEvt));

                _allEvtHandlers._apiEvtController.deregisterForShowFolderPickerEvt(
                    new EventHandler(handleShowFolderPickerEvt));

                _allEvtHandlers._apiEvtController.deregisterForShowDragBubbleEvt(
                    new EventHandler(handleDragBubbleEvt));

                _allEvtHandlers._apiEvtController.deregisterForShowFileSelectBubbleEvt(
                    new EventHandler(handleFileSelectBubbleEvt));

                _allEvtHandlers._apiEvtController.deregisterForHideAllEvt(
                    new EventHandler(handleHideAllEvt));

                _allEvtHandlers._apiEvtController.deregisterForOpenFolderEvt(
                    new EventHandler(handleOpenFolderEvt));
            }
        }

        private void registerEventNotifierEvents()
        {
            // Unlike registerApiEvents, a missing notifier is skipped without logging. Each
            // handler receives the UserCommandMessage and queues the real work on the thread pool.
            if (_allEvtHandlers._notifier != null)
            {
                _allEvtHandlers._notifier.subscribe(
                    UserCommandType.FILE_INJECTION_WARNING,
                    showFileInjectionDialog);

                _allEvtHandlers._notifier.subscribe(
                    UserCommandType.FOLDER_INJECTION_WARNING,
                    showFolderInjectionDialog);

                _allEvtHandlers._notifier.subscribe(
                    UserCommandType.CONTROL_CHANNEL_CONFIGURED,
                    showActivateAppDialog);
            }
        }

        private void deregisterEventNotifierEvents()
        {
            if(_allEvtHandlers._notifier != null)
            {
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.FILE_INJECTION_WARNING);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.FOLDER_INJECTION_WARNING);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.CONTROL_CHANNEL_CONFIGURED);
            }
        }

        /// <summary>
        /// Undoes the three registrations made by the constructor; call it before dropping the
        /// controller so the bubble, the API controller and the notifier stop calling into it.
        /// </summary>
        public void deregisterAllEvents()
        {
            deregisterGuiCallbacks();
            deregisterApiEvents();
            deregisterEventNotifierEvents();
        }

        /// <summary>
        /// sender must be a SessionMessage, or the cast throws. Any open picker is closed first. If
        /// another originator still owns the bubble, that originator gets a cancelled result before
        /// the drag bubble replaces it.
        /// </summary>
        protected void handleDragBubbleEvt(Object sender, EventArgs evt)
        {
            _fileSelectDialog.closeDialog();
            sendCancelForPreviousBubble((SessionMessage) sender);           
            _bubble.showDragBubble(sender);
        }

        protected void handleFileSelectBubbleEvt(Object sender, EventArgs evt)
        {         
            _fileSelectDialog.closeDialog();
            _bubble.showFileSelectBubble(sender);
        }

        /// <summary>
        /// Closing the picker and hiding the bubble first keeps a single selection UI on screen.
        /// The picker later reports its ack through _handleAckResultCB and the chosen files through
        /// _handleFileResultCB.
        /// </summary>
        protected void handleShowFilePickerEvt(Object sender, EventArgs evt)
        {            
            _fileSelectDialog.closeDialog();
            _bubble.hideView();
            _fileSelectDialog.showFilePicker(sender, _handleAckResultCB, _handleFileResultCB);
        }

        /// <summary>
        /// Same sequence as the file picker, but the selection is delivered to
        /// handleFolderDialogResult.
        /// </summary>
        protected void handleShowFolderPickerEvt(Object sender, EventArgs evt)
        {
            _fileSelectDialog.closeDialog();
            _bubble.hideView();
            _fileSelectDialog.showFolderPicker(sender, _handleAckResultCB, _handleFolderResultCB);
        }

        /// <summary>
        /// Expects obj to be a SessionMessage whose content is a JSON object holding the path under
        /// MessageKeys.FILE_PATH_KEY. An existing directory is opened and acknowledged with the
        /// message unchanged. Otherwise session.content is overwritten with a failure status and
        /// that same message is sent as the ack. Bad JSON, a missing key or a failing openFolder
        /// also produce a failure ack, carrying the exception text.
        /// </summary>
        virtual public void handleOpenFolderEvt(Object obj, EventArgs evt)
        {
            SessionMessage session = (SessionMessage)obj;

            string tempPath = "";
            MessageFormatterWin msgFormatter = new MessageFormatterWin();
            try
            {
                var jsonString = session.content;
                var jsonObj = JsonConvert.DeserializeObject<Dictionary<string, Object>>(jsonString);

                tempPath = (string)jsonObj[MessageKeys.FILE_PATH_KEY];
                // path, converted from UTF-8 by utf8ToUtf16, is what gets checked and opened;
                // tempPath keeps the raw string, rewritten to backslashes, for the log lines.
                string path = _stringParser.utf8ToUtf16(tempPath);

                _log.logDebug("Opening folder path=" + tempPath);

                tempPath = tempPath.Replace("/", "\\");

                if (Directory.Exists(path))
                {
                    openFolder(path);
                    handleOpenFolderAck(obj);
                }
                else
                {
                    session.content = msgFormatter.formatGenericContent(MessageKeys.STATUS_FAIL, "Invalid folder");
                    handleOpenFolderAck(session);
                    
                    _log.logError("Opening folder failed: " + tempPath + " is not a folder");
                }
            }
            catch (Exception e)
            {
                session.content = msgFormatter.formatGenericContent(MessageKeys.STATUS_FAIL, e.Message);
                handleOpenFolderAck(session);

                _log.logError("Opening folder: " + tempPath + " failed: " + e.Message);
            }
        }

        /// <summary>
        /// Appending the separator before GetFullPath makes the result name the directory itself;
        /// for example C:\data\out becomes C:\data\out\. That path is handed to Process.Start to
        /// open through the shell. Errors are logged and rethrown so handleOpenFolderEvt can send a
        /// failure ack.
        /// </summary>
        virtual protected void openFolder(string path)
        {
            try
            {
                string absolutePath = Path.GetFullPath(path + Path.DirectorySeparatorChar);

                Process.Start(absolutePath);
            }
            catch (Exception e)
            {
                _log.logError("Unexpected failure in openFolder("+path+") :: "+e.Message);
                throw;
            }
        }

        /// <summary>
        /// Called by the bubble when the user asks for a picker; it hides the bubble and opens the
        /// picker with the same callbacks as an API request.
        /// </summary>
        public void handleFilePickerFromBubble(Object sender, EventArgs evt)
        {
            _fileSelectDialog.closeDialog();
            _bubble.hideView();
            _fileSelectDialog.showFilePicker(sender, _handleAckResultCB, _handleFileResultCB);
        }

        public void handleHideAllEvt(Object sender, EventArgs evt)
        {
            _fileSelectDialog.closeDialog();
            _bubble.hideView();
        }

        /// <summary>
        /// Virtual so a derived class can change where the open-folder reply goes.
        /// </summary>
        virtual protected void handleOpenFolderAck(Object obj)
        {
            this._allEvtHandlers._apiEvtController.handleOpenFolderAck(obj);
        }

        /// <summary>
        /// The ack payload is forwarded as it is; its layout is whatever the picker or bubble
        /// supplied.
        /// </summary>
        protected void handleAckResult(Object objs, EventArgs args)
        {
            _allEvtHandlers._apiEvtController.handleOpenDialogAck(objs);
        }

        /// <summary>
        /// obj must be an Object[] whose element 0 is a FileSelectResult. The whole array is
        /// forwarded, so the API controller sees the same layout; sendCancelForPreviousBubble
        /// builds it as { result, session }. If anything in the try throws, the error is logged and
        /// no response is forwarded.
        /// </summary>
        protected void handleFileDialogResult(Object obj, EventArgs args)
        {
            try
            {
                Object[] objs            = (Object[])(obj);
                FileSelectResult result = (FileSelectResult)(objs[0]);

                logSelectionResult(result);

                this._allEvtHandlers._apiEvtController.handleFileSelectResponse(obj);
            }
            catch (Exception e)
            {
                this._log.logError("Selecting files failed: " + e.Message);
            }
        }


        /// <summary>
        /// Same contract as handleFileDialogResult, but the array goes to
        /// handleFolderSelectResponse.
        /// </summary>
        protected void handleFolderDialogResult(Object obj, EventArgs args)
        {
            try
            {
                Object[] objs = (Object[])(obj);
                FileSelectResult result = (FileSelectResult)(objs[0]);

                logSelectionResult(result);

                this._allEvtHandlers._apiEvtController.handleFolderSelectResponse(obj);
            }
            catch (Exception e)
            {
                this._log.logError("Selecting folder failed: " + e.Message);
            }
        }

        /// <summary>
        /// Debug-logs each selected path, labelled folder or file by checking its UTF-16 form on
        /// disk. The raw UTF-8 string is what appears in the log. A failure on one entry is logged
        /// and the loop moves on to the next.
        /// </summary>
        private void logSelectionResult(FileSelectResult result)
        {
            if(result.fileList.Count > 0)
            {
                string[] selectedFiles = result.fileList.ToArray(); 

                foreach(string utf8File in selectedFiles)
                {
                    try
                    {
                        string nativePath = _stringParser.utf8ToUtf16(utf8File);
                        if(PathEdit.isDirectory(nativePath))
                        {
                            _log.logDebug("Selected folder: "+utf8File);
                        }
                        else
                        {
                            _log.logDebug("Selected file: "+utf8File);
                        }
                    }
                    catch(Exception e)
                    {
                        _log.logDebug(e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the notifier's calling thread; the modal dialog is moved to a thread-pool worker
        /// so this callback returns at once.
        /// </summary>
        protected void showFileInjectionDialog(UserCommandMessage msg)
        {
            _log.logDebug("File injection detected: " + msg.getValue(UserCommandKeys.FILE_LIST_KEY));

            ThreadPool.QueueUserWorkItem(showFileInjectionDialog_Fn, msg);
        }

        /// <summary>
        /// The file list arrives serialized under FILE_LIST_KEY; it is deserialized to a StringVec
        /// and converted to UTF-16 for display. ShowDialog blocks this worker until the user
        /// answers. The dialog is then disposed and the DialogResult is sent back through the
        /// notifier as the reply to msg.
        /// </summary>
        private void showFileInjectionDialog_Fn(Object obj)
        {
            lock(_warningLock)
            {
                UserCommandMessage msg = (UserCommandMessage)obj;

                var transform = new StringVectorDeserializer(
                    msg.getValue(UserCommandKeys.FILE_LIST_KEY));
                StringVec fileList = transform.getVector();

                string[] rawFiles = _stringParser.utf8StrArrayToUtf16(fileList.ToArray());
                _warningDialog = new FileInjectionDialog(rawFiles);

                // bringForward is called before ShowDialog so the window is pushed to the
                // foreground before its modal loop starts.
                _warningDialog.bringForward();

                var dialogResult = _warningDialog.ShowDialog();
                _warningDialog.Dispose();

                _allEvtHandlers._notifier.sendResponse(
                     UserCommandMessageFormatter.createInjectionDialogResultMsg(msg, dialogResult));
            }
        }

        protected void showFolderInjectionDialog(UserCommandMessage msg)
        {
            _log.logDebug("Folder injection detected: " + msg.getValue(UserCommandKeys.FILE_LIST_KEY));
             
            ThreadPool.QueueUserWorkItem(showFolderInjectionDialog_Fn, msg);
        }

        /// <summary>
        /// Like the file case, but parseVector collapses the list into one path string before the
        /// UTF-8 to UTF-16 conversion, and a FolderInjectionDialog shows it.
        /// </summary>
        private void showFolderInjectionDialog_Fn(Object obj)
        {
            lock (_warningLock)
            {
                UserCommandMessage msg = (UserCommandMessage)obj;

                var transform = new StringVectorDeserializer(
                    msg.getValue(UserCommandKeys.FILE_LIST_KEY));
                StringVec fileList = transform.getVector();

                string parsedFilePath = _stringParser.parseVector(fileList);
                parsedFilePath = _stringParser.utf8ToUtf16(parsedFilePath);

                _folderInjectionDialog = new FolderInjectionDialog(parsedFilePath);

                _folderInjectionDialog.bringForward();

                var dialogResult = _folderInjectionDialog.ShowDialog();
                _folderInjectionDialog.Dispose();

                _allEvtHandlers._notifier.sendResponse(
                     UserCommandMessageFormatter.createInjectionDialogResultMsg(msg, dialogResult));
            }
        }

        /// <summary>
        /// When the bubble is taken over by a different originator, the previous one is sent an
        /// answer here. A minimal SessionMessage carrying only the old originator is paired with a
        /// CANCELLED result and fed through handleFileDialogResult, just as a real picker result
        /// would be. An empty previous originator, or one equal to curMsg's, sends nothing.
        /// </summary>
        protected void sendCancelForPreviousBubble(SessionMessage curMsg)
        {
            string previousOriginator = _bubble.getOriginatorForPreviousBubble();

            if ((curMsg.originator != previousOriginator) && (previousOriginator != "")) 
            {
                SessionMessage prevMsg = new SessionMessage();
                prevMsg.originator = previousOriginator;

                FileSelectResult result = new FileSelectResult();
                result.dialogResult = FileSelectResult.Result.CANCELLED;

                Object[] objs = { result, prevMsg };

                handleFileDialogResult(objs, new EventArgs());  
            }
        }

        public void closeAllDialogs()
        {
            _fileSelectDialog.closeDialog();
            _bubble.hideView();

        }

        /// <summary>
        /// Queues the activation prompt on the thread pool so the notifier callback does not block.
        /// </summary>
        protected void showActivateAppDialog(UserCommandMessage msg)
        {
            _log.logDebug("File injection detected: " + msg.getValue(UserCommandKeys.FILE_LIST_KEY));

            ThreadPool.QueueUserWorkItem(showActivateAppDialog_Fn, msg);
        }

        /// <summary>
        /// Runs outside _warningLock, so it can appear while an injection warning is open. The
        /// payload is opened only after the dialog returns DialogResult.Yes and isWebLink accepts
        /// it; anything else is logged and dropped. No reply goes back to the notifier.
        /// </summary>
        protected void showActivateAppDialog_Fn(Object obj)
        {
            UserCommandMessage msg = (UserCommandMessage)obj;

            string[]           buttonLabels = {"OK"};
            UserMessageBox warningDialog    = new UserMessageBox("Activate App", buttonLabels);
            var                dialogResult = warningDialog.ShowDialog();
            if(dialogResult == DialogResult.Yes)
            {
                string payload = msg.getPayload();

                if (!isWebLink(payload))
                {
                    _log.logError("Not launching browser link, unsupported address: " + payload);
                    return;
                }

                _log.logInfo("Launching browser link: "+payload);
                Process.Start(payload);
            }
        }

        /// <summary>
        /// Accepts only absolute URIs with the http or https scheme. A relative path, a file URI or
        /// a bare program name fails, so Process.Start is given only web addresses.
        /// </summary>
        private static bool isWebLink(string link)
        {
            Uri uri;
            return Uri.TryCreate(link, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
    }
}
