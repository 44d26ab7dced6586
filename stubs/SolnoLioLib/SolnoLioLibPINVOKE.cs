// Stand-in for the program's native library (SolnoLioLib) and its P/Invoke class, which can't be
// had here. It keeps the name and the entry points that the SWIG wrappers in src/ call; the
// native objects are managed objects behind GCHandle pointers. Events and replies travel over the
// core connection stand-in (stubs/ProcessController).

namespace SolnoLio {

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Bramevo.ProcessController.ClientCS;
using Newtonsoft.Json.Linq;

class SolnoLioLibPINVOKE {

  public class SWIGPendingException {
    [ThreadStatic]
    private static Exception pendingException = null;

    public static bool Pending {
      get { return pendingException != null; }
    }

    public static void Set(Exception e) {
      // A second error while one is pending is dropped here and the first is kept; SWIG's
      // generated class throws an ApplicationException in that case instead.
      if (pendingException == null)
        pendingException = e;
    }

    public static Exception Retrieve() {
      Exception e = pendingException;
      pendingException = null;
      return e;
    }
  }

  // ---- native objects ----

  internal class NativeMessage {
    public uint currentpart, totalparts;
    public string originator = "", messageid = "", type = "", context = "", content = "", session = "";
  }

  class NativeCommand {
    public string id = Guid.NewGuid().ToString(), status = "", payload = "";
    public int type;
    public Dictionary<string, string> map = new Dictionary<string, string>();
  }

  class NativeFileSelectResult {
    public IntPtr fileList = wrap(new List<string>());
    public int dialogResult;
  }

  class NativeLog {
    public string name = "";
  }

  class NativeHandler {
    public Action<IntPtr> director0, director1;
    public IntPtr eventHandlerId = wrap(Guid.NewGuid().ToString()), progressHandlerId = wrap(Guid.NewGuid().ToString());
  }

  class NativeTransferId {
    public string id = "";
  }

  class NativeSessionEvent {
    public int state;
    public string sessionId = "";
  }

  class NativeSystemStatusEvent {
    public string status = "";
  }

  class NativeTransferEvent {
    public IntPtr transferId;
    public int category = -1;
    public string monitorId = "", codeMessage = "";
    public uint code;
    public Dictionary<string, string> text = new Dictionary<string, string>();
    public ulong bytesTransferred, totalBytes, estTimeRemaining, transferRate;
    public byte percentComplete;
    public IntPtr otherStats;

    public NativeTransferEvent copy() {
      NativeTransferEvent c = (NativeTransferEvent)MemberwiseClone();
      c.transferId = new_TransferId__SWIG_1(new HandleRef(null, transferId));
      c.text = new Dictionary<string, string>(text);
      return c;
    }
  }

  internal static IntPtr wrap(object o) {
    return GCHandle.ToIntPtr(GCHandle.Alloc(o));
  }

  // A zero or freed pointer records a pending error for the wrapper to throw and hands back a
  // throwaway object, so the entry point can finish.
  static T get<T>(HandleRef h) where T : class, new() {
    T o = (h.Handle == IntPtr.Zero) ? null : GCHandle.FromIntPtr(h.Handle).Target as T;
    if (o == null) {
      SWIGPendingException.Set(new NullReferenceException("Attempt to use a null " + typeof(T).Name));
      return new T();
    }
    return o;
  }

  static void free(HandleRef h) {
    if (h.Handle != IntPtr.Zero)
      GCHandle.FromIntPtr(h.Handle).Free();
  }

  static HandleRef at(IntPtr p) {
    return new HandleRef(null, p);
  }

  static string text(Dictionary<string, string> map, string key) {
    string value;
    return map.TryGetValue(key, out value) ? value : "";
  }

  // ---- entry points used by the core connection stand-in ----

  internal static IntPtr new_SessionEvent(int state, string sessionId) {
    return wrap(new NativeSessionEvent { state = state, sessionId = sessionId });
  }

  internal static IntPtr new_SystemStatusEvent(string status) {
    return wrap(new NativeSystemStatusEvent { status = status });
  }

  // ---- message, SessionMessage ----

  public static string message_ORIGINATOR_get() { return "originator"; }
  public static string message_MESSAGEID_get() { return "messageid"; }
  public static string message_MESSAGE_TYPE_get() { return "message_type"; }
  public static string message_CONTEXT_get() { return "context"; }
  public static string message_CONTENT_get() { return "content"; }
  public static string message_CURRENT_PART_get() { return "current_part"; }
  public static string message_TOTAL_PARTS_get() { return "total_parts"; }
  public static uint message_FIRST_PART_NUMBER_get() { return 1; }

  public static void message_currentpart_set(HandleRef self, uint value) { get<NativeMessage>(self).currentpart = value; }
  public static uint message_currentpart_get(HandleRef self) { return get<NativeMessage>(self).currentpart; }
  public static void message_totalparts_set(HandleRef self, uint value) { get<NativeMessage>(self).totalparts = value; }
  public static uint message_totalparts_get(HandleRef self) { return get<NativeMessage>(self).totalparts; }
  public static void message_originator_set(HandleRef self, string value) { get<NativeMessage>(self).originator = value ?? ""; }
  public static string message_originator_get(HandleRef self) { return get<NativeMessage>(self).originator; }
  public static void message_messageid_set(HandleRef self, string value) { get<NativeMessage>(self).messageid = value ?? ""; }
  public static string message_messageid_get(HandleRef self) { return get<NativeMessage>(self).messageid; }
  public static void message_type_set(HandleRef self, string value) { get<NativeMessage>(self).type = value ?? ""; }
  public static string message_type_get(HandleRef self) { return get<NativeMessage>(self).type; }
  public static void message_context_set(HandleRef self, string value) { get<NativeMessage>(self).context = value ?? ""; }
  public static string message_context_get(HandleRef self) { return get<NativeMessage>(self).context; }
  public static void message_content_set(HandleRef self, string value) { get<NativeMessage>(self).content = value ?? ""; }
  public static string message_content_get(HandleRef self) { return get<NativeMessage>(self).content; }
  public static IntPtr new_message() { return wrap(new NativeMessage()); }
  public static void delete_message(HandleRef self) { free(self); }

  public static IntPtr message_to_json(HandleRef self) {
    NativeMessage m = get<NativeMessage>(self);
    return wrap(new JObject {
      [message_ORIGINATOR_get()] = m.originator, [message_MESSAGEID_get()] = m.messageid,
      [message_MESSAGE_TYPE_get()] = m.type, [message_CONTEXT_get()] = m.context,
      [message_CONTENT_get()] = m.content, [message_CURRENT_PART_get()] = m.currentpart,
      [message_TOTAL_PARTS_get()] = m.totalparts });
  }

  public static void message_populate(HandleRef self, HandleRef json) {
    NativeMessage m = get<NativeMessage>(self);
    JObject j = get<JObject>(json);
    m.originator = (string)j[message_ORIGINATOR_get()] ?? "";
    m.messageid = (string)j[message_MESSAGEID_get()] ?? "";
    m.type = (string)j[message_MESSAGE_TYPE_get()] ?? "";
    m.context = (string)j[message_CONTEXT_get()] ?? "";
    m.content = (string)j[message_CONTENT_get()] ?? "";
    m.currentpart = (uint?)j[message_CURRENT_PART_get()] ?? 0;
    m.totalparts = (uint?)j[message_TOTAL_PARTS_get()] ?? 0;
  }

  public static IntPtr SessionMessage_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_SessionMessage() { return wrap(new NativeMessage()); }
  public static void delete_SessionMessage(HandleRef self) { free(self); }
  public static void SessionMessage_session_set(HandleRef self, string value) { get<NativeMessage>(self).session = value ?? ""; }
  public static string SessionMessage_session_get(HandleRef self) { return get<NativeMessage>(self).session; }

  // ---- StringVec, StringMap ----

  public static IntPtr new_StringVec() { return wrap(new List<string>()); }
  public static void delete_StringVec(HandleRef self) { free(self); }
  public static void StringVec_Add(HandleRef self, string x) { get<List<string>>(self).Add(x); }
  public static int StringVec_size(HandleRef self) { return get<List<string>>(self).Count; }

  public static string StringVec_getitem(HandleRef self, int index) {
    List<string> v = get<List<string>>(self);
    if (index >= 0 && index < v.Count)
      return v[index];
    SWIGPendingException.Set(new ArgumentOutOfRangeException("index", "Index out of range"));
    return null;
  }

  public static void delete_StringMap(HandleRef self) { free(self); }
  public static uint StringMap_size(HandleRef self) { return (uint)get<Dictionary<string, string>>(self).Count; }
  public static string[] StringMap_keys(HandleRef self) { return get<Dictionary<string, string>>(self).Keys.ToArray(); }

  public static string StringMap_getitem(HandleRef self, string key) {
    string value;
    if (get<Dictionary<string, string>>(self).TryGetValue(key, out value))
      return value;
    SWIGPendingException.Set(new KeyNotFoundException("key not found"));
    return null;
  }

  // ---- UserCommandMessage ----

  public static IntPtr new_UserCommandMessage__SWIG_0() { return wrap(new NativeCommand { type = (int)UserCommandType.UNDEFINED_USER_COMMAND_TYPE }); }
  public static IntPtr new_UserCommandMessage__SWIG_1(int type) { return wrap(new NativeCommand { type = type }); }
  public static void delete_UserCommandMessage(HandleRef self) { free(self); }

  public static IntPtr UserCommandMessage___assign__(HandleRef self, HandleRef from) {
    NativeCommand to = get<NativeCommand>(self), src = get<NativeCommand>(from);
    to.id = src.id;
    to.type = src.type;
    to.status = src.status;
    to.payload = src.payload;
    to.map = new Dictionary<string, string>(src.map);
    return self.Handle;
  }

  public static void UserCommandMessage_setId(HandleRef self, string id) { get<NativeCommand>(self).id = id ?? ""; }
  public static string UserCommandMessage_getId(HandleRef self) { return get<NativeCommand>(self).id; }
  public static void UserCommandMessage_setUserCommandType(HandleRef self, int type) { get<NativeCommand>(self).type = type; }
  public static int UserCommandMessage_getUserCommandType(HandleRef self) { return get<NativeCommand>(self).type; }
  public static string UserCommandMessage_getUserCmdTypeAsString(HandleRef self) { return ((UserCommandType)get<NativeCommand>(self).type).ToString(); }
  public static void UserCommandMessage_setPayload(HandleRef self, string payload) { get<NativeCommand>(self).payload = payload ?? ""; }
  public static string UserCommandMessage_getPayload(HandleRef self) { return get<NativeCommand>(self).payload; }
  public static void UserCommandMessage_setStatus(HandleRef self, string status) { get<NativeCommand>(self).status = status ?? ""; }
  public static string UserCommandMessage_getStatus(HandleRef self) { return get<NativeCommand>(self).status; }
  public static void UserCommandMessage_setPayloadMap(HandleRef self, HandleRef map) { get<NativeCommand>(self).map = new Dictionary<string, string>(get<Dictionary<string, string>>(map)); }
  public static IntPtr UserCommandMessage_getPayloadMap(HandleRef self) { return wrap(new Dictionary<string, string>(get<NativeCommand>(self).map)); }
  public static void UserCommandMessage_setValue(HandleRef self, string key, string value) { get<NativeCommand>(self).map[key] = value ?? ""; }
  public static string UserCommandMessage_getValue(HandleRef self, string key) { return text(get<NativeCommand>(self).map, key); }
  public static void UserCommandMessage_setBoolValue(HandleRef self, string key, bool value) { get<NativeCommand>(self).map[key] = value ? "true" : "false"; }
  public static bool UserCommandMessage_getBoolValue(HandleRef self, string key) { return text(get<NativeCommand>(self).map, key) == "true"; }

  // ---- FileSelectResult ----

  public static IntPtr new_FileSelectResult() { return wrap(new NativeFileSelectResult()); }

  public static void delete_FileSelectResult(HandleRef self) {
    free(at(get<NativeFileSelectResult>(self).fileList));
    free(self);
  }

  public static void FileSelectResult_fileList_set(HandleRef self, HandleRef value) {
    List<string> files = get<List<string>>(at(get<NativeFileSelectResult>(self).fileList));
    files.Clear();
    files.AddRange(get<List<string>>(value));
  }

  public static IntPtr FileSelectResult_fileList_get(HandleRef self) { return get<NativeFileSelectResult>(self).fileList; }
  public static void FileSelectResult_dialogResult_set(HandleRef self, int value) { get<NativeFileSelectResult>(self).dialogResult = value; }
  public static int FileSelectResult_dialogResult_get(HandleRef self) { return get<NativeFileSelectResult>(self).dialogResult; }

  // ---- MessageFormatterWin ----

  public static IntPtr new_MessageFormatterWin() { return wrap(new object()); }
  public static void delete_MessageFormatterWin(HandleRef self) { free(self); }

  public static IntPtr MessageFormatterWin_createResponseMsg(HandleRef self, HandleRef msg, string bodyStr) {
    NativeMessage m = get<NativeMessage>(msg);
    return wrap(new NativeMessage { originator = m.originator, messageid = m.messageid, context = m.context,
      session = m.session, type = MessageKeys.TYPE_RESPONSE, content = bodyStr ?? "" });
  }

  public static string MessageFormatterWin_formatGenericContent(HandleRef self, string status, string errMsg) {
    return new JObject { [MessageKeys.STATUS_KEY] = status, [MessageKeys.ERROR_MESSAGE_KEY] = errMsg }.ToString(Newtonsoft.Json.Formatting.None);
  }

  static JObject resultContent(NativeFileSelectResult result) {
    FileSelectResult.Result code = (FileSelectResult.Result)result.dialogResult;
    return new JObject {
      [MessageKeys.STATUS_KEY] = (code == FileSelectResult.Result.OK) ? MessageKeys.STATUS_SUCCESS : MessageKeys.STATUS_FAIL,
      [MessageKeys.RESULT_CODE_KEY] = (code == FileSelectResult.Result.OK) ? MessageKeys.RESULT_CODE_OK
        : (code == FileSelectResult.Result.CANCELLED) ? MessageKeys.RESULT_CODE_CANCEL : MessageKeys.RESULT_CODE_FAIL };
  }

  static IntPtr response(HandleRef msg, JObject content) {
    return MessageFormatterWin_createResponseMsg(new HandleRef(), msg, content.ToString(Newtonsoft.Json.Formatting.None));
  }

  public static IntPtr MessageFormatterWin_formatFileListRespMsg(HandleRef self, HandleRef msg, HandleRef fileSelectResult) {
    NativeFileSelectResult result = get<NativeFileSelectResult>(fileSelectResult);
    JObject content = resultContent(result);
    content[MessageKeys.FILE_LIST_KEY] = new JArray(get<List<string>>(at(result.fileList)));
    return response(msg, content);
  }

  public static IntPtr MessageFormatterWin_formatDestFolderRespMsg(HandleRef self, HandleRef msg, HandleRef fileSelectResult) {
    NativeFileSelectResult result = get<NativeFileSelectResult>(fileSelectResult);
    JObject content = resultContent(result);
    content[MessageKeys.DESTINATION_KEY] = get<List<string>>(at(result.fileList)).FirstOrDefault() ?? "";
    return response(msg, content);
  }

  // Without permission on the folder the reply fails with the folder-permission code and text.
  public static IntPtr MessageFormatterWin_formatAutoDeliveryFolderRespMsg(HandleRef self, HandleRef msg, HandleRef fileSelectResult, bool hasPermission) {
    NativeFileSelectResult result = get<NativeFileSelectResult>(fileSelectResult);
    JObject content = resultContent(result);
    content[MessageKeys.DESTINATION_KEY] = get<List<string>>(at(result.fileList)).FirstOrDefault() ?? "";
    if (!hasPermission) {
      content[MessageKeys.STATUS_KEY] = MessageKeys.STATUS_FAIL;
      content[MessageKeys.ERROR_CODE_KEY] = MessageKeys.FOLDER_PERM_INVALID_CODE;
      content[MessageKeys.ERROR_MESSAGE_KEY] = MessageKeys.FOLDER_PERM_INVALID_MSG;
    }
    return response(msg, content);
  }

  // ---- LogDelegateWindows: one log file for all instances ----

  static readonly object logLock = new object();
  static StreamWriter logWriter = null;

  static string logFolder() {
    string folder = Environment.GetEnvironmentVariable("SOLNOLIO_LOG_DIR");
    return string.IsNullOrEmpty(folder)
      ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SolnoLio", "logs")
      : folder;
  }

  static void log(HandleRef self, string level, string text) {
    string name = get<NativeLog>(self).name;
    lock (logLock) {
      if (logWriter != null)
        logWriter.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] [" + name + "] " + text);
    }
  }

  public static IntPtr new_LogDelegateWindows(string name) { return wrap(new NativeLog { name = name ?? "" }); }
  public static void delete_LogDelegateWindows(HandleRef self) { free(self); }

  public static void LogDelegateWindows_startLog(HandleRef self) {
    lock (logLock) {
      if (logWriter == null) {
        Directory.CreateDirectory(logFolder());
        logWriter = new StreamWriter(new FileStream(Path.Combine(logFolder(), "SolnoLio.log"), FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
        logWriter.AutoFlush = true;
      }
    }
  }

  // Debug and trace lines are written only while debug mode is on.
  public static void LogDelegateWindows_logDebug(HandleRef self, string text) { if (LogDelegateWindows_isDebugModeEnabled(self)) log(self, "DEBUG", text); }
  public static void LogDelegateWindows_logTrace(HandleRef self, string text) { if (LogDelegateWindows_isDebugModeEnabled(self)) log(self, "TRACE", text); }
  public static void LogDelegateWindows_logInfo(HandleRef self, string text) { log(self, "INFO", text); }
  public static void LogDelegateWindows_logWarning(HandleRef self, string text) { log(self, "WARNING", text); }
  public static void LogDelegateWindows_logError(HandleRef self, string text) { log(self, "ERROR", text); }
  public static string LogDelegateWindows_getLogPath(HandleRef self) { return logFolder(); }

  // The core side turns debug mode on by creating the file "debug_mode" in the log folder.
  public static bool LogDelegateWindows_isDebugModeEnabled(HandleRef self) { return File.Exists(Path.Combine(logFolder(), "debug_mode")); }

  // ---- event handlers and their directors ----

  public static IntPtr new_ApiEventHandler() { return wrap(new NativeHandler()); }
  public static void delete_ApiEventHandler(HandleRef self) { free(self); }

  public static void ApiEventHandler_director_connect(HandleRef self, ApiEventHandler.SwigDelegateApiEventHandler_0 d0, ApiEventHandler.SwigDelegateApiEventHandler_1 d1) {
    NativeHandler h = get<NativeHandler>(self);
    h.director0 = (d0 == null) ? null : new Action<IntPtr>(d0.Invoke);
    h.director1 = (d1 == null) ? null : new Action<IntPtr>(d1.Invoke);
  }

  public static void ApiEventHandler_handleApiGuiEvent(HandleRef self, HandleRef msg) { get<NativeHandler>(self).director0?.Invoke(msg.Handle); }
  public static void ApiEventHandler_handleApiGuiEventSwigExplicitApiEventHandler(HandleRef self, HandleRef msg) { }

  public static void ApiEventHandler_sendResponse(HandleRef self, HandleRef msg) {
    NativeHandler h = get<NativeHandler>(self);
    if (h.director1 != null)
      h.director1(msg.Handle);
    else
      ApiEventHandler_sendResponseSwigExplicitApiEventHandler(self, msg);
  }

  // The native handler hands each reply to the core connection.
  public static void ApiEventHandler_sendResponseSwigExplicitApiEventHandler(HandleRef self, HandleRef msg) {
    NativeMessage m = get<NativeMessage>(msg);
    CoreLink.sendApiMessage(m.originator, m.messageid, m.type, m.context, m.content, m.session);
  }

  public static IntPtr new_IEventHandler() { return wrap(new NativeHandler()); }
  public static void delete_IEventHandler(HandleRef self) { free(self); }
  public static IntPtr IEventHandler_getEventHandlerId(HandleRef self) { return get<NativeHandler>(self).eventHandlerId; }
  public static void IEventHandler_setEventHandlerId(HandleRef self, HandleRef id) { get<NativeHandler>(self).eventHandlerId = id.Handle; }

  public static IntPtr IProgressEventHandler_SWIGUpcast(IntPtr p) { return p; }
  public static void delete_IProgressEventHandler(HandleRef self) { free(self); }
  public static IntPtr IProgressEventHandler_getProgressHandlerId(HandleRef self) { return get<NativeHandler>(self).progressHandlerId; }
  public static void IProgressEventHandler_setProgressHandlerId(HandleRef self, HandleRef id) { get<NativeHandler>(self).progressHandlerId = id.Handle; }

  public static IntPtr ISessionEventHandler_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_ISessionEventHandler() { return wrap(new NativeHandler()); }
  public static void delete_ISessionEventHandler(HandleRef self) { free(self); }
  public static void ISessionEventHandler_director_connect(HandleRef self, ISessionEventHandler.SwigDelegateISessionEventHandler_0 d0) { get<NativeHandler>(self).director0 = (d0 == null) ? null : new Action<IntPtr>(d0.Invoke); }
  public static void ISessionEventHandler_handleSessionEvent(HandleRef self, HandleRef evt) { get<NativeHandler>(self).director0?.Invoke(evt.Handle); }

  public static IntPtr ISystemStatusEventHandler_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_ISystemStatusEventHandler() { return wrap(new NativeHandler()); }
  public static void delete_ISystemStatusEventHandler(HandleRef self) { free(self); }
  public static void ISystemStatusEventHandler_director_connect(HandleRef self, ISystemStatusEventHandler.SwigDelegateISystemStatusEventHandler_0 d0) { get<NativeHandler>(self).director0 = (d0 == null) ? null : new Action<IntPtr>(d0.Invoke); }
  public static void ISystemStatusEventHandler_handleSystemStatusEvent(HandleRef self, HandleRef evt) { get<NativeHandler>(self).director0?.Invoke(evt.Handle); }

  public static IntPtr ICSharpTransferEventHandler_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_ICSharpTransferEventHandler() { return wrap(new NativeHandler()); }
  public static void delete_ICSharpTransferEventHandler(HandleRef self) { free(self); }

  public static void ICSharpTransferEventHandler_director_connect(HandleRef self, ICSharpTransferEventHandler.SwigDelegateICSharpTransferEventHandler_0 d0, ICSharpTransferEventHandler.SwigDelegateICSharpTransferEventHandler_1 d1) {
    NativeHandler h = get<NativeHandler>(self);
    h.director0 = (d0 == null) ? null : new Action<IntPtr>(d0.Invoke);
    h.director1 = (d1 == null) ? null : new Action<IntPtr>(d1.Invoke);
  }

  public static void ICSharpTransferEventHandler_handleTransferEventForCSharp(HandleRef self, HandleRef evt) { get<NativeHandler>(self).director0?.Invoke(evt.Handle); }
  public static void ICSharpTransferEventHandler_handleTransferProgressEventForCSharp(HandleRef self, HandleRef evt) { get<NativeHandler>(self).director1?.Invoke(evt.Handle); }

  // ---- SessionEvent, SystemStatusEvent ----

  public static void delete_SessionEvent(HandleRef self) { free(self); }
  public static int SessionEvent_getState(HandleRef self) { return get<NativeSessionEvent>(self).state; }
  public static string SessionEvent_getSessionId(HandleRef self) { return get<NativeSessionEvent>(self).sessionId; }
  public static void delete_SystemStatusEvent(HandleRef self) { free(self); }
  public static string SystemStatusEvent_getStatus(HandleRef self) { return get<NativeSystemStatusEvent>(self).status; }

  // ---- TransferId ----

  public static IntPtr new_TransferId__SWIG_0(string id) { return wrap(new NativeTransferId { id = id ?? "" }); }
  public static IntPtr new_TransferId__SWIG_1(HandleRef other) { return wrap(new NativeTransferId { id = get<NativeTransferId>(other).id }); }
  public static void delete_TransferId(HandleRef self) { free(self); }
  public static bool TransferId___eq__(HandleRef self, HandleRef rhs) { return get<NativeTransferId>(self).id == get<NativeTransferId>(rhs).id; }
  public static string TransferId_toString(HandleRef self) { return get<NativeTransferId>(self).id; }

  // ---- AppTransferEventIdentifier, AppTransferEvent, AppTransferProgressEvent ----

  public static string AppTransferEventIdentifier_PROGRESS_CATEGORY_get() { return "progress"; }
  public static string AppTransferEventIdentifier_STATUS_CATEGORY_get() { return "status"; }
  public static string AppTransferEventIdentifier_EVENT_CATEGORY_get() { return "event"; }
  public static string AppTransferEventIdentifier_ERROR_CATEGORY_get() { return "error"; }
  public static string AppTransferEventIdentifier_METADATA_CATEGORY_get() { return "metadata"; }
  public static string AppTransferEventIdentifier_UNKNOWN_CATEGORY_get() { return "unknown"; }

  static IntPtr newTransferEvent(HandleRef transferId, int category) {
    return wrap(new NativeTransferEvent { transferId = new_TransferId__SWIG_1(transferId), category = category });
  }

  static void deleteTransferEvent(HandleRef self) {
    free(at(get<NativeTransferEvent>(self).transferId));
    free(self);
  }

  static IntPtr assignTransferEvent(HandleRef self, HandleRef from) {
    NativeTransferEvent to = get<NativeTransferEvent>(self), src = get<NativeTransferEvent>(from).copy();
    free(at(to.transferId));
    GCHandle handle = GCHandle.FromIntPtr(self.Handle);
    handle.Target = src;
    return self.Handle;
  }

  public static IntPtr new_AppTransferEventIdentifier__SWIG_0(HandleRef transferId) { return newTransferEvent(transferId, -1); }
  public static IntPtr new_AppTransferEventIdentifier__SWIG_1(HandleRef other) { return wrap(get<NativeTransferEvent>(other).copy()); }
  public static void delete_AppTransferEventIdentifier(HandleRef self) { deleteTransferEvent(self); }
  public static IntPtr AppTransferEventIdentifier___assign__(HandleRef self, HandleRef from) { return assignTransferEvent(self, from); }
  public static int AppTransferEventIdentifier_getEventCategory(HandleRef self) { return get<NativeTransferEvent>(self).category; }
  public static IntPtr AppTransferEventIdentifier_getTransferId(HandleRef self) { return get<NativeTransferEvent>(self).transferId; }
  public static void AppTransferEventIdentifier_setMonitorId(HandleRef self, string monitorId) { get<NativeTransferEvent>(self).monitorId = monitorId ?? ""; }
  public static string AppTransferEventIdentifier_getMonitorId(HandleRef self) { return get<NativeTransferEvent>(self).monitorId; }

  public static string AppTransferEventIdentifier_getEventCategoryAsString(HandleRef self) {
    switch ((AppTransferEventIdentifier.EventCategory)get<NativeTransferEvent>(self).category) {
      case AppTransferEventIdentifier.EventCategory.Progress: return AppTransferEventIdentifier_PROGRESS_CATEGORY_get();
      case AppTransferEventIdentifier.EventCategory.Status: return AppTransferEventIdentifier_STATUS_CATEGORY_get();
      case AppTransferEventIdentifier.EventCategory.Event: return AppTransferEventIdentifier_EVENT_CATEGORY_get();
      case AppTransferEventIdentifier.EventCategory.Error: return AppTransferEventIdentifier_ERROR_CATEGORY_get();
      case AppTransferEventIdentifier.EventCategory.Metadata: return AppTransferEventIdentifier_METADATA_CATEGORY_get();
      default: return AppTransferEventIdentifier_UNKNOWN_CATEGORY_get();
    }
  }

  public static IntPtr AppTransferEvent_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_AppTransferEvent__SWIG_0(HandleRef transferId, int category) { return newTransferEvent(transferId, category); }
  public static IntPtr new_AppTransferEvent__SWIG_1(HandleRef other) { return wrap(get<NativeTransferEvent>(other).copy()); }
  public static void delete_AppTransferEvent(HandleRef self) { deleteTransferEvent(self); }
  public static IntPtr AppTransferEvent___assign__(HandleRef self, HandleRef from) { return assignTransferEvent(self, from); }
  public static uint AppTransferEvent_getCode(HandleRef self) { return get<NativeTransferEvent>(self).code; }
  public static void AppTransferEvent_setCode(HandleRef self, uint code) { get<NativeTransferEvent>(self).code = code; }
  public static string AppTransferEvent_getCodeMessage(HandleRef self) { return get<NativeTransferEvent>(self).codeMessage; }
  public static void AppTransferEvent_setCodeMessage(HandleRef self, string codeMsg) { get<NativeTransferEvent>(self).codeMessage = codeMsg ?? ""; }
  public static void AppTransferEvent_setErrorPropertyName(HandleRef self, string v) { get<NativeTransferEvent>(self).text["errorPropertyName"] = v; }
  public static string AppTransferEvent_getErrorPropertyName(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "errorPropertyName"); }
  public static void AppTransferEvent_setStatus(HandleRef self, string v) { get<NativeTransferEvent>(self).text["status"] = v; }
  public static string AppTransferEvent_getStatus(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "status"); }
  public static void AppTransferEvent_setBytesTransferred(HandleRef self, string v) { get<NativeTransferEvent>(self).text["bytesTransferred"] = v; }
  public static string AppTransferEvent_getBytesTransferred(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "bytesTransferred"); }
  public static void AppTransferEvent_setDestination(HandleRef self, string v) { get<NativeTransferEvent>(self).text["destination"] = v; }
  public static string AppTransferEvent_getDestination(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "destination"); }
  public static void AppTransferEvent_setLogFile(HandleRef self, string v) { get<NativeTransferEvent>(self).text["logFile"] = v; }
  public static string AppTransferEvent_getLogFile(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "logFile"); }
  public static void AppTransferEvent_setManifestPath(HandleRef self, string v) { get<NativeTransferEvent>(self).text["manifestPath"] = v; }
  public static string AppTransferEvent_getManifestPath(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "manifestPath"); }
  public static void AppTransferEvent_setCurrentRetry(HandleRef self, string v) { get<NativeTransferEvent>(self).text["currentRetry"] = v; }
  public static string AppTransferEvent_getCurrentRetry(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "currentRetry"); }
  public static void AppTransferEvent_setMaxRetries(HandleRef self, string v) { get<NativeTransferEvent>(self).text["maxRetries"] = v; }
  public static string AppTransferEvent_getMaxRetries(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "maxRetries"); }
  public static void AppTransferEvent_setEtaTime(HandleRef self, string v) { get<NativeTransferEvent>(self).text["etaTime"] = v; }
  public static string AppTransferEvent_getEtaTime(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "etaTime"); }
  public static void AppTransferEvent_setConnectedServer(HandleRef self, string v) { get<NativeTransferEvent>(self).text["connectedServer"] = v; }
  public static string AppTransferEvent_getConnectedServer(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "connectedServer"); }
  public static void AppTransferEvent_setUsedRelay(HandleRef self, string v) { get<NativeTransferEvent>(self).text["usedRelay"] = v; }
  public static string AppTransferEvent_getUsedRelay(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "usedRelay"); }
  public static void AppTransferEvent_setTransferType(HandleRef self, string v) { get<NativeTransferEvent>(self).text["transferType"] = v; }
  public static string AppTransferEvent_getTransferType(HandleRef self) { return text(get<NativeTransferEvent>(self).text, "transferType"); }

  public static IntPtr AppTransferProgressEvent_SWIGUpcast(IntPtr p) { return p; }
  public static IntPtr new_AppTransferProgressEvent__SWIG_0(HandleRef transferId) { return newTransferEvent(transferId, (int)AppTransferEventIdentifier.EventCategory.Progress); }
  public static IntPtr new_AppTransferProgressEvent__SWIG_1(HandleRef other) { return wrap(get<NativeTransferEvent>(other).copy()); }
  public static void delete_AppTransferProgressEvent(HandleRef self) { deleteTransferEvent(self); }
  public static IntPtr AppTransferProgressEvent___assign__(HandleRef self, HandleRef from) { return assignTransferEvent(self, from); }
  public static int AppTransferProgressEvent_getEventCategory(HandleRef self) { return get<NativeTransferEvent>(self).category; }
  public static void AppTransferProgressEvent_setBytesTransferred(HandleRef self, ulong v) { get<NativeTransferEvent>(self).bytesTransferred = v; }
  public static ulong AppTransferProgressEvent_getBytesTransferred(HandleRef self) { return get<NativeTransferEvent>(self).bytesTransferred; }
  public static void AppTransferProgressEvent_setTotalBytes(HandleRef self, ulong v) { get<NativeTransferEvent>(self).totalBytes = v; }
  public static ulong AppTransferProgressEvent_getTotalBytes(HandleRef self) { return get<NativeTransferEvent>(self).totalBytes; }
  public static void AppTransferProgressEvent_setEstTimeRemaining(HandleRef self, ulong v) { get<NativeTransferEvent>(self).estTimeRemaining = v; }
  public static ulong AppTransferProgressEvent_getEstTimeRemaining(HandleRef self) { return get<NativeTransferEvent>(self).estTimeRemaining; }
  public static void AppTransferProgressEvent_setTransferRate(HandleRef self, ulong v) { get<NativeTransferEvent>(self).transferRate = v; }
  public static ulong AppTransferProgressEvent_getTransferRate(HandleRef self) { return get<NativeTransferEvent>(self).transferRate; }
  public static void AppTransferProgressEvent_setPercentComplete(HandleRef self, byte v) { get<NativeTransferEvent>(self).percentComplete = v; }
  public static byte AppTransferProgressEvent_getPercentComplete(HandleRef self) { return get<NativeTransferEvent>(self).percentComplete; }
  public static void AppTransferProgressEvent_setOtherStats(HandleRef self, HandleRef stats) { get<NativeTransferEvent>(self).otherStats = stats.Handle; }
  public static IntPtr AppTransferProgressEvent_getOtherStats(HandleRef self) { return get<NativeTransferEvent>(self).otherStats; }

  // ---- key constants ----

  // MessageKeys: each constant is its own name in lower case.
  public static string MessageKeys_ORIGINATOR_KEY_get() { return "originator_key"; }
  public static string MessageKeys_MESSAGE_ID_KEY_get() { return "message_id_key"; }
  public static string MessageKeys_TYPE_KEY_get() { return "type_key"; }
  public static string MessageKeys_CONTEXT_KEY_get() { return "context_key"; }
  public static string MessageKeys_CONTENT_KEY_get() { return "content_key"; }
  public static string MessageKeys_SESSION_KEY_get() { return "session_key"; }
  public static string MessageKeys_ORIGINATOR_APP_get() { return "originator_app"; }
  public static string MessageKeys_TYPE_RESPONSE_get() { return "type_response"; }
  public static string MessageKeys_TYPE_REQUEST_get() { return "type_request"; }
  public static string MessageKeys_TYPE_EVENT_get() { return "type_event"; }
  public static string MessageKeys_CONTEXT_FILESELECT_get() { return "context_fileselect"; }
  public static string MessageKeys_CONTEXT_UPLOAD_get() { return "context_upload"; }
  public static string MessageKeys_CONTEXT_DOWNLOAD_get() { return "context_download"; }
  public static string MessageKeys_CONTEXT_STARTED_get() { return "context_started"; }
  public static string MessageKeys_CONTEXT_STATUS_get() { return "context_status"; }
  public static string MessageKeys_CONTEXT_PRETRANSFER_get() { return "context_pretransfer"; }
  public static string MessageKeys_CONTEXT_PREFILE_get() { return "context_prefile"; }
  public static string MessageKeys_CONTEXT_TRANSFER_PROGRESS_get() { return "context_transfer_progress"; }
  public static string MessageKeys_CONTEXT_POST_TRANSFER_get() { return "context_post_transfer"; }
  public static string MessageKeys_CONTEXT_ERROR_get() { return "context_error"; }
  public static string MessageKeys_CONTEXT_SESSION_ACTIVE_get() { return "context_session_active"; }
  public static string MessageKeys_CONTEXT_FOLDERSELECT_get() { return "context_folderselect"; }
  public static string MessageKeys_CONTEXT_RETRY_get() { return "context_retry"; }
  public static string MessageKeys_CONTEXT_QUEUED_get() { return "context_queued"; }
  public static string MessageKeys_CONTEXT_SETBANDWIDTH_get() { return "context_setbandwidth"; }
  public static string MessageKeys_CONTEXT_CANCEL_TRANSFER_get() { return "context_cancel_transfer"; }
  public static string MessageKeys_CONTEXT_OPENFILESELECT_get() { return "context_openfileselect"; }
  public static string MessageKeys_CONTEXT_OPENFOLDERSELECT_get() { return "context_openfolderselect"; }
  public static string MessageKeys_CONTEXT_OPENDRAG_BUBBLE_get() { return "context_opendrag_bubble"; }
  public static string MessageKeys_CONTEXT_OPENFILESELECT_BUBBLE_get() { return "context_openfileselect_bubble"; }
  public static string MessageKeys_CONTEXT_FILES_DELETED_EVENT_get() { return "context_files_deleted_event"; }
  public static string MessageKeys_CONTEXT_GET_FILE_SIZE_get() { return "context_get_file_size"; }
  public static string MessageKeys_CONTEXT_OPENFOLDER_get() { return "context_openfolder"; }
  public static string MessageKeys_CONTEXT_FILEMETADATA_get() { return "context_filemetadata"; }
  public static string MessageKeys_CONTEXT_FILEMETADATA_RESULT_get() { return "context_filemetadata_result"; }
  public static string MessageKeys_CONTEXT_TRIGGER_APP_UPGRADE_get() { return "context_trigger_app_upgrade"; }
  public static string MessageKeys_FOLDER_PERM_INVALID_CODE_get() { return "folder_perm_invalid_code"; }
  public static string MessageKeys_FOLDER_PERM_INVALID_MSG_get() { return "folder_perm_invalid_msg"; }
  public static string MessageKeys_CONTEXT_SAVE_TOKEN_get() { return "context_save_token"; }
  public static string MessageKeys_CONTEXT_INIT_AUTO_DELIVERY_get() { return "context_init_auto_delivery"; }
  public static string MessageKeys_CONTEXT_GET_AUTO_DELIVERY_INFO_get() { return "context_get_auto_delivery_info"; }
  public static string MessageKeys_CONTEXT_TERMINATE_AUTO_DELIVERY_get() { return "context_terminate_auto_delivery"; }
  public static string MessageKeys_FILE_LIST_KEY_get() { return "file_list_key"; }
  public static string MessageKeys_FOLDER_LIST_KEY_get() { return "folder_list_key"; }
  public static string MessageKeys_FILE_NAME_KEY_get() { return "file_name_key"; }
  public static string MessageKeys_FILE_PATH_KEY_get() { return "file_path_key"; }
  public static string MessageKeys_FILE_IS_DIR_KEY_get() { return "file_is_dir_key"; }
  public static string MessageKeys_FILE_SIZE_KEY_get() { return "file_size_key"; }
  public static string MessageKeys_RESULT_CODE_KEY_get() { return "result_code_key"; }
  public static string MessageKeys_RESULT_CODE_OK_get() { return "result_code_ok"; }
  public static string MessageKeys_RESULT_CODE_CANCEL_get() { return "result_code_cancel"; }
  public static string MessageKeys_RESULT_CODE_FAIL_get() { return "result_code_fail"; }
  public static string MessageKeys_STATUS_KEY_get() { return "status_key"; }
  public static string MessageKeys_ERROR_KEY_get() { return "error_key"; }
  public static string MessageKeys_ERROR_MESSAGE_KEY_get() { return "error_message_key"; }
  public static string MessageKeys_ERROR_CODE_KEY_get() { return "error_code_key"; }
  public static string MessageKeys_ERROR_CODE_VALUE_get() { return "error_code_value"; }
  public static string MessageKeys_STATUS_SUCCESS_get() { return "status_success"; }
  public static string MessageKeys_STATUS_FAIL_get() { return "status_fail"; }
  public static string MessageKeys_ERROR_MESSAGE_APP_SHUTDOWN_get() { return "error_message_app_shutdown"; }
  public static string MessageKeys_DESTINATION_KEY_get() { return "destination_key"; }
  public static string MessageKeys_SANDBOX_KEY_get() { return "sandbox_key"; }
  public static string MessageKeys_FORWARD_SLASH_VALUE_get() { return "forward_slash_value"; }
  public static string MessageKeys_TRANSFER_SIZE_KEY_get() { return "transfer_size_key"; }
  public static string MessageKeys_LOG_FILE_KEY_get() { return "log_file_key"; }
  public static string MessageKeys_PAIRS_AFTER_COLLISION_KEY_get() { return "pairs_after_collision_key"; }
  public static string MessageKeys_PAIRS_AFTER_COLLISION_VALUE_get() { return "pairs_after_collision_value"; }
  public static string MessageKeys_BYTES_SENT_KEY_get() { return "bytes_sent_key"; }
  public static string MessageKeys_TOTAL_BYTES_KEY_get() { return "total_bytes_key"; }
  public static string MessageKeys_ETA_KEY_get() { return "eta_key"; }
  public static string MessageKeys_FORMAT_RATE_KEY_get() { return "format_rate_key"; }
  public static string MessageKeys_RAW_RATE_KEY_get() { return "raw_rate_key"; }
  public static string MessageKeys_DATAPLANE_PER10K_LOSS_KEY_get() { return "dataplane_per10k_loss_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_SENT_KEY_get() { return "dataplane_packets_sent_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_RESENT_KEY_get() { return "dataplane_packets_resent_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_ACKED_KEY_get() { return "dataplane_packets_acked_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_READ_KEY_get() { return "dataplane_packets_read_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_REJ_DUP_KEY_get() { return "dataplane_packets_rej_dup_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_REJ_LEFT_KEY_get() { return "dataplane_packets_rej_left_key"; }
  public static string MessageKeys_DATAPLANE_PACKETS_REJ_RIGHT_KEY_get() { return "dataplane_packets_rej_right_key"; }
  public static string MessageKeys_DATAPLANE_BYTES_SENT_KEY_get() { return "dataplane_bytes_sent_key"; }
  public static string MessageKeys_DATAPLANE_BYTES_RESENT_KEY_get() { return "dataplane_bytes_resent_key"; }
  public static string MessageKeys_DATAPLANE_BYTES_ACKED_KEY_get() { return "dataplane_bytes_acked_key"; }
  public static string MessageKeys_DATAPLANE_BYTES_READ_KEY_get() { return "dataplane_bytes_read_key"; }
  public static string MessageKeys_CTRLPLANE_PER10K_LOSS_KEY_get() { return "ctrlplane_per10k_loss_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_SENT_KEY_get() { return "ctrlplane_packets_sent_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_RESENT_KEY_get() { return "ctrlplane_packets_resent_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_ACKED_KEY_get() { return "ctrlplane_packets_acked_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_READ_KEY_get() { return "ctrlplane_packets_read_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_REJ_DUP_KEY_get() { return "ctrlplane_packets_rej_dup_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_REJ_LEFT_KEY_get() { return "ctrlplane_packets_rej_left_key"; }
  public static string MessageKeys_CTRLPLANE_PACKETS_REJ_RIGHT_KEY_get() { return "ctrlplane_packets_rej_right_key"; }
  public static string MessageKeys_CTRLPLANE_BYTES_SENT_KEY_get() { return "ctrlplane_bytes_sent_key"; }
  public static string MessageKeys_CTRLPLANE_BYTES_RESENT_KEY_get() { return "ctrlplane_bytes_resent_key"; }
  public static string MessageKeys_CTRLPLANE_BYTES_ACKED_KEY_get() { return "ctrlplane_bytes_acked_key"; }
  public static string MessageKeys_CTRLPLANE_BYTES_READ_KEY_get() { return "ctrlplane_bytes_read_key"; }
  public static string MessageKeys_FILES_TRANSFERRED_KEY_get() { return "files_transferred_key"; }
  public static string MessageKeys_FILES_SKIPPED_KEY_get() { return "files_skipped_key"; }
  public static string MessageKeys_FILES_FAILED_KEY_get() { return "files_failed_key"; }
  public static string MessageKeys_PROTOCOL_KEY_get() { return "protocol_key"; }
  public static string MessageKeys_FILENAME_KEY_get() { return "filename_key"; }
  public static string MessageKeys_RETRY_CURRENT_COUNT_get() { return "retry_current_count"; }
  public static string MessageKeys_RETRY_MAX_COUNT_get() { return "retry_max_count"; }
  public static string MessageKeys_EST_TIME_KEY_get() { return "est_time_key"; }
  public static string MessageKeys_CONNECTED_SERVER_KEY_get() { return "connected_server_key"; }
  public static string MessageKeys_USED_RELAY_KEY_get() { return "used_relay_key"; }
  public static string MessageKeys_EVENT_ERROR_CODE_KEY_get() { return "event_error_code_key"; }
  public static string MessageKeys_EVENT_ERROR_MESSAGE_KEY_get() { return "event_error_message_key"; }
  public static string MessageKeys_EVENT_ERROR_PRONAME_KEY_get() { return "event_error_proname_key"; }
  public static string MessageKeys_BANDWIDTH_KEY_get() { return "bandwidth_key"; }
  public static string MessageKeys_FILE_INJECT_ERROR_CODE_VALUE_get() { return "file_inject_error_code_value"; }
  public static string MessageKeys_FILE_INJECT_ERROR_MESSAGE_VALUE_get() { return "file_inject_error_message_value"; }
  public static string MessageKeys_FOLDER_INJECT_ERROR_CODE_VALUE_get() { return "folder_inject_error_code_value"; }
  public static string MessageKeys_FOLDER_INJECT_ERROR_MESSAGE_VALUE_get() { return "folder_inject_error_message_value"; }
  public static string MessageKeys_RELATIVE_PATH_ERROR_CODE_VALUE_get() { return "relative_path_error_code_value"; }
  public static string MessageKeys_RELATIVE_PATH_ERROR_MESSAGE_VALUE_get() { return "relative_path_error_message_value"; }
  public static string MessageKeys_NO_DEST_DIRS_ERROR_CODE_VALUE_get() { return "no_dest_dirs_error_code_value"; }
  public static string MessageKeys_NO_DEST_DIRS_ERROR_MESSAGE_VALUE_get() { return "no_dest_dirs_error_message_value"; }
  public static string MessageKeys_PRESENCE_TIMEOUT_KEY_get() { return "presence_timeout_key"; }
  public static string MessageKeys_PRESENCE_LEAVE_KEY_get() { return "presence_leave_key"; }
  public static string MessageKeys_TOKEN_KEY_get() { return "token_key"; }
  public static string MessageKeys_AUTO_DELIVERY_ID_KEY_get() { return "auto_delivery_id_key"; }
  public static string MessageKeys_AUTO_DELIVERY_INFO_KEY_get() { return "auto_delivery_info_key"; }
  public static string MessageKeys_MACHINE_ID_KEY_get() { return "machine_id_key"; }
  public static string MessageKeys_AUTO_DELIVERY_CONFIGURED_KEY_get() { return "auto_delivery_configured_key"; }
  public static string MessageKeys_AUTO_DELIVERY_USER_EMAIL_KEY_get() { return "auto_delivery_user_email_key"; }
  public static string MessageKeys_AUTO_DELIVERY_IDS_KEY_get() { return "auto_delivery_ids_key"; }
  public static string MessageKeys_CONTEXT_AUTODELIVERYFOLDERSELECT_get() { return "context_autodeliveryfolderselect"; }
  public static string MessageKeys_CONTEXT_AUTODELIVERYFOLDER_get() { return "context_autodeliveryfolder"; }
  public static string MessageKeys_USER_EMAIL_KEY_get() { return "user_email_key"; }
  public static string MessageKeys_AUTO_DELIVERY_TRANSFER_RUNNING_get() { return "auto_delivery_transfer_running"; }
  public static string MessageKeys_DIRECTION_KEY_get() { return "direction_key"; }
  public static string MessageKeys_METADATA_TYPE_KEY_get() { return "metadata_type_key"; }
  public static string MessageKeys_METADATA_TYPE_RAW_VALUE_get() { return "metadata_type_raw_value"; }
  public static string MessageKeys_METADATA_TYPE_XML_VALUE_get() { return "metadata_type_xml_value"; }
  public static string MessageKeys_METADATA_TYPE_NONE_VALUE_get() { return "metadata_type_none_value"; }
  public static string MessageKeys_METADATA_LENGTH_KEY_get() { return "metadata_length_key"; }
  public static string MessageKeys_METADATA_ENDPOINT_KEY_get() { return "metadata_endpoint_key"; }
  public static string MessageKeys_METADATA_PORTAL_URL_KEY_get() { return "metadata_portal_url_key"; }
  public static string MessageKeys_METADATA_TOKEN_KEY_get() { return "metadata_token_key"; }
  public static string MessageKeys_METADATA_ATTRIBUTES_KEY_get() { return "metadata_attributes_key"; }
  public static string MessageKeys_METADATA_ATTRIBUTE_ID_KEY_get() { return "metadata_attribute_id_key"; }
  public static string MessageKeys_METADATA_ATTRIBUTE_FROM_KEY_get() { return "metadata_attribute_from_key"; }
  public static string MessageKeys_METADATA_ATTRIBUTE_TO_KEY_get() { return "metadata_attribute_to_key"; }
  public static string MessageKeys_METADATA_FILES_KEY_get() { return "metadata_files_key"; }
  public static string MessageKeys_METADATA_FILE_NAME_KEY_get() { return "metadata_file_name_key"; }
  public static string MessageKeys_METADATA_FILE_LENGTH_KEY_get() { return "metadata_file_length_key"; }
  public static string MessageKeys_METADATA_DATA_KEY_get() { return "metadata_data_key"; }
  public static string MessageKeys_METADATA_DATA_OFFSET_KEY_get() { return "metadata_data_offset_key"; }
  public static string MessageKeys_METADATA_DATA_LENGTH_KEY_get() { return "metadata_data_length_key"; }
  public static string MessageKeys_METADATA_DATA_VALUE_KEY_get() { return "metadata_data_value_key"; }
  public static string MessageKeys_METADATA_RESPONSE_KEY_get() { return "metadata_response_key"; }
  public static IntPtr new_MessageKeys() { return wrap(new object()); }
  public static void delete_MessageKeys(HandleRef self) { free(self); }

  // AppGuiKeys: each constant is its own name in lower case.
  public static string AppGuiKeys_UPDATE_RELEASE_NOTES_URL_KEY_get() { return "update_release_notes_url_key"; }
  public static string AppGuiKeys_DIALOG_TEXT_KEY_get() { return "dialog_text_key"; }
  public static string AppGuiKeys_UPDATE_RELEASE_NOTES_TEXT_KEY_get() { return "update_release_notes_text_key"; }
  public static string AppGuiKeys_PARENT_EVENT_ID_KEY_get() { return "parent_event_id_key"; }
  public static string AppGuiKeys_CHECK_FOR_UPDATE_STATUS_KEY_get() { return "check_for_update_status_key"; }
  public static string AppGuiKeys_WARN_ICON_KEY_get() { return "warn_icon_key"; }
  public static string AppGuiKeys_INSTALL_UPDATE_DIALOG_get() { return "install_update_dialog"; }
  public static string AppGuiKeys_BROWSER_DELIMITER_get() { return "browser_delimiter"; }
  public static string AppGuiKeys_UPDATE_LEARN_MORE_TEXT_get() { return "update_learn_more_text"; }
  public static string AppGuiKeys_UPDATE_RELEASE_NOTES_TEXT_get() { return "update_release_notes_text"; }
  public static string AppGuiKeys_ON_CHECK_FOR_UPDATE_FAIL_DIALOG_get() { return "on_check_for_update_fail_dialog"; }
  public static string AppGuiKeys_ON_CHECK_FOR_UPDATE_LATEST_DIALOG_get() { return "on_check_for_update_latest_dialog"; }
  public static string AppGuiKeys_TRAY_CHECK_FOR_UPDATE_TEXT_KEY_get() { return "tray_check_for_update_text_key"; }
  public static string AppGuiKeys_ERROR_FAILED_DOWNLOAD_UPDATE_VALUE_get() { return "error_failed_download_update_value"; }
  public static string AppGuiKeys_ERROR_QUITTING_APP_KEY_get() { return "error_quitting_app_key"; }
  public static string AppGuiKeys_ERROR_QUITTING_APP_VALUE_PART1_get() { return "error_quitting_app_value_part1"; }
  public static string AppGuiKeys_ERROR_QUITTING_APP_VALUE_PART2_get() { return "error_quitting_app_value_part2"; }
  public static IntPtr new_AppGuiKeys() { return wrap(new object()); }
  public static void delete_AppGuiKeys(HandleRef self) { free(self); }

  // UserCommandKeys: each constant is its own name in lower case.
  public static string UserCommandKeys_ORIGINATOR_KEY_get() { return "originator_key"; }
  public static string UserCommandKeys_SESSION_KEY_get() { return "session_key"; }
  public static string UserCommandKeys_FILE_LIST_KEY_get() { return "file_list_key"; }
  public static string UserCommandKeys_TRANSFER_CONFIG_KEY_get() { return "transfer_config_key"; }
  public static string UserCommandKeys_INJECTION_DIALOG_RESULT_KEY_get() { return "injection_dialog_result_key"; }
  public static string UserCommandKeys_SHOW_INSTALL_PROMPT_RESULT_KEY_get() { return "show_install_prompt_result_key"; }
  public static string UserCommandKeys_PRESENCE_TIMEOUT_ORIGINATOR_KEY_get() { return "presence_timeout_originator_key"; }
  public static string UserCommandKeys_PRESENCE_TIMEOUT_SESSION_KEY_get() { return "presence_timeout_session_key"; }
  public static string UserCommandKeys_APP_STATE_KEY_get() { return "app_state_key"; }
  public static string UserCommandKeys_ACTIVE_TRANSFERS_get() { return "active_transfers"; }
  public static string UserCommandKeys_TRANSFER_ID_KEY_get() { return "transfer_id_key"; }
  public static string UserCommandKeys_REQUESTER_ID_KEY_get() { return "requester_id_key"; }
  public static string UserCommandKeys_NETWORK_CONNECTIVITY_KEY_get() { return "network_connectivity_key"; }
  public static string UserCommandKeys_MANIFEST_PATH_KEY_get() { return "manifest_path_key"; }
  public static string UserCommandKeys_MIN_VERSION_REASON_KEY_get() { return "min_version_reason_key"; }
  public static string UserCommandKeys_WARN_ICON_KEY_get() { return "warn_icon_key"; }
  public static string UserCommandKeys_DIALOG_YES_VALUE_get() { return "dialog_yes_value"; }
  public static string UserCommandKeys_DIALOG_CANCEL_VALUE_get() { return "dialog_cancel_value"; }
  public static string UserCommandKeys_TRUE_VALUE_get() { return "true_value"; }
  public static string UserCommandKeys_FALSE_VALUE_get() { return "false_value"; }
  public static IntPtr new_UserCommandKeys() { return wrap(new object()); }
  public static void delete_UserCommandKeys(HandleRef self) { free(self); }

}

}
