/*
 * Routes GUI requests from the API interpreter to UI events and carries the UI's answers back to
 * the caller that asked. processApiGuiEvents looks up the message context in _apiEventMap, copies
 * the message, stores the copy with its reply callback in _msgMap keyed by originator, and then
 * fires the matching ApiEventFirer event. The UI later calls one of the handle methods with the
 * originator's message. These fetch the stored pair, format a reply and invoke the callback, and
 * the selection handlers also publish a user command through the notifier. A session-timeout
 * command fires the hide-all event for each listed originator that still has a pending request.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace SolnoLio
{
	public class ApiEventController 
	{
		/// <summary>
		/// One-argument handler stored in _apiEventMap; unlike the interpreter's two-argument
		/// delegate it receives only the copied message, because the callback is already held in
		/// _msgMap.
		/// </summary>
		public delegate void ApiEventGuiHandler(SessionMessage evt);
		
		/// <summary>
		/// Maps a context key to the handler that fires its UI event; filled once in the
		/// constructor and only read afterwards, and _mapLock does not guard it.
		/// </summary>
		private Hashtable _apiEventMap = new Hashtable();
		private readonly object _mapLock = new object();

		protected ApiEventFirer _apiEvtFirer;
		protected ApiEventInterpreter _apiEvtInterp;
		protected MessageFormatterWin _apiMessage;
		/// <summary>
		/// Pending requests: originator string to a KeyValuePair of the copied message and its
		/// reply callback; one entry per originator.
		/// </summary>
		protected Hashtable _msgMap = new Hashtable();
		protected EventNotifierWinCS _notifier;
		private LogDelegateWindows _log;
		private StringParser _stringParser = new StringParser();

		public ApiEventController(ApiEventFirer evtFirer,
			ApiEventInterpreter apiEvtInterp,
			EventNotifierWinCS notifier)
		{
			initApiEventMap();	
			_apiEvtFirer = evtFirer;
			_apiEvtInterp = apiEvtInterp;
			_apiEvtInterp.registerForApiEvents(new 
				ApiEventInterpreter.ApiEventGuiHandler(processApiGuiEvents));
			_apiMessage = new MessageFormatterWin();
			_log = new LogDelegateWindows("ApiEventController");
			_notifier = notifier;

			// Must come after _notifier is assigned, because this call subscribes to it.
			registerUserCommandCallback();
		}

		private void initApiEventMap()
		{
			// The plain and OPEN variants of each selection context map to the same handler, so
			// either key shows the same picker.
			_apiEventMap.Add(MessageKeys.CONTEXT_FILESELECT,
				new ApiEventGuiHandler(processFileSelectEvent));
			_apiEventMap.Add(MessageKeys.CONTEXT_OPENFILESELECT,
				new ApiEventGuiHandler(processFileSelectEvent));

			_apiEventMap.Add(MessageKeys.CONTEXT_FOLDERSELECT,
				new ApiEventGuiHandler(processFolderSelectEvent));
			_apiEventMap.Add(MessageKeys.CONTEXT_OPENFOLDERSELECT,
				new ApiEventGuiHandler(processFolderSelectEvent));

			_apiEventMap.Add(MessageKeys.CONTEXT_OPENFILESELECT_BUBBLE,
				new ApiEventGuiHandler(processOpenFileSelectBubbleEvent));

			_apiEventMap.Add(MessageKeys.CONTEXT_OPENDRAG_BUBBLE,
				new ApiEventGuiHandler(processOpenDragBubbleEvent));

			_apiEventMap.Add(MessageKeys.CONTEXT_OPENFOLDER,
				new ApiEventGuiHandler(processOpenFolderEvent));
		}

		private void registerUserCommandCallback()
		{
			_notifier.subscribe(UserCommandType.SESSION_TIMEOUT,
				new EventNotifierWinCS.UserCommandCallback(handleApiSessionTimeout));
		}

		/// <summary>
		/// Entry point registered with the interpreter. A message whose context has no entry in
		/// _apiEventMap is dropped without storing a callback, so no reply is ever sent for it. For
		/// a known context the copy is stored before the UI event fires, so a response handler that
		/// runs during that event can already find it.
		/// </summary>
		public void processApiGuiEvents(SessionMessage evt, ApiEventInterpreter.ApiEventCallback callback)
		{

			if (_apiEventMap.Contains(evt.context))
			{
				// The copy, not the incoming message, is stored and later changed by the ack
				// handlers.
				SessionMessage unmsg = convertToCSharpMsg(evt);
   				addMsgCallback(unmsg, callback);
 
				ApiEventGuiHandler actualHandler = (ApiEventGuiHandler)(_apiEventMap[unmsg.context]);
				actualHandler(unmsg);
			}

		}
		
		private void processFileSelectEvent(SessionMessage evt)
		{
			_apiEvtFirer.notifyShowFilePickerEvent(evt);
		}

		private void processFolderSelectEvent(SessionMessage evt)
		{
			_apiEvtFirer.notifyShowFolderPickerEvent(evt);
		}

		private void processOpenFolderEvent(SessionMessage evt)
		{
			_apiEvtFirer.notifyOpenFolderEvent(evt);
		}

		private void processOpenFileSelectBubbleEvent(SessionMessage evt)
		{
			_apiEvtFirer.notifyShowFileSelectBubbleEvent(evt);
		}

		private void processOpenDragBubbleEvent(SessionMessage evt)
		{
			_apiEvtFirer.notifyShowDragBubbleEvent(evt);
		}

		/// <summary>
		/// These register and deregister methods add or remove handlers directly on ApiEventFirer's
		/// public events; in each handler the sender is the SessionMessage.
		/// </summary>
		public void registerForShowFilePickerEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFilePickerEvent += evtHandler;
		}

		public void registerForShowFolderPickerEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFolderPickerEvent += evtHandler;
		}

		public void registerForOpenFolderEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._openFolderEvent += evtHandler;
		}

		public void registerForShowFileSelectBubbleEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFileSelectBubbleEvent += evtHandler;
		}

		public void registerForShowDragBubbleEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showDragBubbleEvent += evtHandler;
		}

		public void registerForHideAllEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._hideAllEvent += evtHandler;
		}

		public void deregisterForShowFilePickerEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFilePickerEvent -= evtHandler;
		}

		public void deregisterForShowFolderPickerEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFolderPickerEvent -= evtHandler;
		}

		public void deregisterForOpenFolderEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._openFolderEvent -= evtHandler;
		}

		public void deregisterForShowFileSelectBubbleEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showFileSelectBubbleEvent -= evtHandler;
		}

		public void deregisterForShowDragBubbleEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._showDragBubbleEvent -= evtHandler;
		}

		public void deregisterForHideAllEvt(EventHandler evtHandler)
		{
			_apiEvtFirer._hideAllEvent -= evtHandler;
		}
		
		/// <summary>
		/// Expects obj to be object[] { FileSelectResult, SessionMessage }, where the message's
		/// originator keys the pending request. With a stored entry it publishes a
		/// FILE_SELECTION_RESULT command, then invokes the reply callback. Any exception, including
		/// a wrongly shaped obj, is logged, and the entry stays in _msgMap because the removal sits
		/// inside the try.
		/// </summary>
		public virtual void handleFileSelectResponse(object obj)
		{
			try
			{
				object[] objArray = (object[])obj;
				FileSelectResult result = (FileSelectResult)objArray[0];
				SessionMessage returnedMsg = (SessionMessage)objArray[1];
				
				KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> 
					msgCbPair = getMsgCallback(returnedMsg.originator);
				
				// getMsgCallback returns a default pair with a null Key when the originator has no
				// pending request.
				if (msgCbPair.Key != null)
				{
					ApiEventInterpreter.ApiEventCallback cb = msgCbPair.Value;

					StringVec filesStrVec = 
						convertToStringVec(result.fileList.ToArray());

					SessionMessage outmsg = _apiMessage.formatFileListRespMsg(
						msgCbPair.Key, result);

					notifySelectEvent(returnedMsg.originator,
						filesStrVec, UserCommandType.FILE_SELECTION_RESULT);

   					cb.DynamicInvoke(outmsg);

				}

				removeMsgCallback(returnedMsg.originator);
			}
			catch (Exception ex)
			{
				_log.logError("handleFileSelectResponse failed: " + ex.Message);
			}
		}

		/// <summary>
		/// Same array shape as handleFileSelectResponse, but the reply uses the destination-folder
		/// format and result.fileList is published without conversion.
		/// </summary>
		public virtual void handleFolderSelectResponse(object obj)
		{
			try
			{
				object[] objArray = (object[])obj;
				FileSelectResult result = (FileSelectResult)objArray[0];
				SessionMessage returnedMsg = (SessionMessage)objArray[1];

				KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> 
					msgCbPair = getMsgCallback(returnedMsg.originator);

				if (msgCbPair.Key != null)
				{
					ApiEventInterpreter.ApiEventCallback cb = msgCbPair.Value;

					SessionMessage outmsg = _apiMessage.formatDestFolderRespMsg(
						msgCbPair.Key, result);
			
					cb.DynamicInvoke(outmsg);
				}

  				// Unlike the file handler, this publish runs even when the originator has no
  				// pending entry.
  				notifySelectEvent(returnedMsg.originator, result.fileList,
					UserCommandType.FOLDER_SELECTION_RESULT);
				removeMsgCallback(returnedMsg.originator);
			}
			catch (Exception ex)
			{
				_log.logError("handleFolderSelectResponse failed: " + ex.Message);
			}
		}

		/// <summary>
		/// Here obj is the SessionMessage itself. The reply carries the returned content under
		/// CONTEXT_OPENFOLDER, and the entry is not removed.
		/// </summary>
		public virtual void handleOpenFolderAck(object obj)
		{
			try
			{
				SessionMessage returnedMsg = (SessionMessage)obj;
				KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> 
					msgCbPair = getMsgCallback(returnedMsg.originator);

				if (msgCbPair.Key != null)
				{
					// Changes the stored copy, so any later reader of this entry sees the new
					// context.
					msgCbPair.Key.context = MessageKeys.CONTEXT_OPENFOLDER;
					ApiEventInterpreter.ApiEventCallback cb = msgCbPair.Value;

					SessionMessage outmsg = _apiMessage.createResponseMsg(
						msgCbPair.Key, returnedMsg.content);

					cb.DynamicInvoke(outmsg);
				}
			}
			catch (Exception ex)
			{
				_log.logError("handleOpenFolderAck failed: " + ex.Message);
			}
		}

		/// <summary>
		/// obj is object[] { FileSelectResult.Result, SessionMessage }. The status is
		/// STATUS_SUCCESS only for Result.OK and STATUS_FAIL otherwise. The entry stays in _msgMap,
		/// where a later selection response for the same originator can still find it.
		/// </summary>
		public virtual void handleOpenDialogAck(object obj)
		{
			try
			{
				object[] objArray = (object[])obj;
				FileSelectResult.Result result = (FileSelectResult.Result)objArray[0];
				SessionMessage returnedMsg = (SessionMessage)objArray[1];
				
				KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> 
					msgCbPair = getMsgCallback(returnedMsg.originator);

				if (msgCbPair.Key != null)
				{
					ApiEventInterpreter.ApiEventCallback cb = msgCbPair.Value;
					string status = (result == FileSelectResult.Result.OK? 
						MessageKeys.STATUS_SUCCESS : MessageKeys.STATUS_FAIL);
					string content = _apiMessage.formatGenericContent(
						status, "Could not open dialog");

					// Example: a stored context of CONTEXT_FILESELECT or CONTEXT_OPENFILESELECT
					// becomes CONTEXT_OPENFILESELECT; any other context is left as it is.
					if (isFileSelectionMsg(msgCbPair.Key.context))
					{
						msgCbPair.Key.context = MessageKeys
							.CONTEXT_OPENFILESELECT;
					}
					else if (isFolderSelectionMsg(msgCbPair.Key.context))
					{
						msgCbPair.Key.context = MessageKeys
							.CONTEXT_OPENFOLDERSELECT;
					}

					SessionMessage outmsg = _apiMessage.createResponseMsg(
						msgCbPair.Key, content);

					cb.DynamicInvoke(outmsg);
				}
			}
			catch (Exception ex)
			{
				_log.logError("handleOpenDialogAck failed: " + ex.Message);
			}
		}

		public StringVec convertToStringVec(string[] fileList)
		{
			StringVec filesStrVec = new StringVec();
			foreach (string f in fileList)
			{
				filesStrVec.Add(f);
			}
			return filesStrVec;
		}
		
		/// <summary>
		/// Copies six fields into a new SessionMessage, so the context rewrites in the ack handlers
		/// touch the copy and not the caller's message.
		/// </summary>
		public SessionMessage convertToCSharpMsg(SessionMessage rawMsg)
		{
			SessionMessage msg = new SessionMessage();
			msg.originator = rawMsg.originator;
			msg.messageid = rawMsg.messageid;
			msg.type = rawMsg.type;
			msg.context = rawMsg.context;
			msg.content = rawMsg.content;
			msg.session = rawMsg.session;
			return msg;
		}

		/// <summary>
		/// Insert or overwrite under _mapLock; a second request from the same originator replaces
		/// the first, so only the latest callback gets a reply.
		/// </summary>
		protected void addMsgCallback(SessionMessage msg, ApiEventInterpreter.ApiEventCallback cb)
		{
    			lock (_mapLock)
			{
				if (_msgMap.ContainsKey(msg.originator))
				{
    				_msgMap[msg.originator] = 
						new KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback>(msg, cb);
				}

				else
				{
					_msgMap.Add(msg.originator,
						new KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback>(msg, cb));
				}
			}
		}

 		protected void removeMsgCallback(string originator)
		{
   			lock(_mapLock)
			{
				if (_msgMap.ContainsKey(originator))
					_msgMap.Remove(originator);
			}
		}

  		/// <summary>
  		/// Lookup under _mapLock; the return after the lock yields a default pair with a null Key
  		/// and Value for an unknown originator.
  		/// </summary>
  		protected KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> getMsgCallback(string originator)
		{
    			lock(_mapLock)
			{
				if (_msgMap.ContainsKey(originator))
					return (KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback>)_msgMap[originator];
			}

			return default(KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback>);
		}

		protected bool isFileSelectionMsg(string context)
		{
			return (context == MessageKeys.CONTEXT_FILESELECT
				|| context == MessageKeys.CONTEXT_OPENFILESELECT);
		}

		protected bool isFolderSelectionMsg(string context)
		{
			return (context == MessageKeys.CONTEXT_FOLDERSELECT
				|| context == MessageKeys.CONTEXT_OPENFOLDERSELECT);
		}

		/// <summary>
		/// Serializes the file list to a JSON string and publishes it, together with the
		/// originator, as a user command of the given type.
		/// </summary>
		protected virtual void notifySelectEvent(string originator,
			StringVec fileList, UserCommandType type)
		{
			StringVectorSerializer strVecSerializer =
				new StringVectorSerializer(fileList);
			UserCommandMessage msg = new UserCommandMessage(type);
			msg.setValue(UserCommandKeys.FILE_LIST_KEY,
				strVecSerializer.getJsonString());
			msg.setValue(UserCommandKeys.ORIGINATOR_KEY,
				originator);
			_log.logTrace("in notifySelectEvent with type: "
				+ msg.getUserCmdTypeAsString());
			_notifier.publish(msg);
		}

 		/// <summary>
 		/// Parses a list of idle originators from the command and fires the hide-all event with
 		/// each one's stored message. Originators without a pending request are skipped, and no
 		/// entries are removed here.
 		/// </summary>
 		protected void handleApiSessionTimeout(UserCommandMessage msg)
		{
			StringVec idleOriginators = _stringParser
				.stringToVector(msg.getValue(
					UserCommandKeys.PRESENCE_TIMEOUT_ORIGINATOR_KEY));

			for (int i = 0; i < idleOriginators.Count; i++)
			{
				KeyValuePair<SessionMessage, ApiEventInterpreter.ApiEventCallback> 
					msgCbPair = getMsgCallback(idleOriginators[i]);
				if (msgCbPair.Key != null)
				{
					_apiEvtFirer.notifyHideAllEvent(
						msgCbPair.Key);
				}
			}
		}
	}
}
