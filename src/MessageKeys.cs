/*
 * Exposes a fixed catalogue of message key and value strings held by a native library. Each string
 * is read through a static property that calls an entry point on SolnoLioLibPINVOKE and then
 * rethrows any exception the native side left pending. Nothing is stored in managed code, so every
 * property read makes a fresh native call. Separately, an instance wraps a native MessageKeys
 * object. The constructors record its pointer in a HandleRef together with whether this wrapper
 * owns it, and Dispose, called directly or from the finalizer, deletes an owned object at most
 * once and then zeroes the handle. No static property touches that instance state.
 */
using System;
using System.Runtime.InteropServices;

namespace SolnoLio {

public class MessageKeys : IDisposable {
  /// <summary>
  /// Pointer to the native object, wrapped in a HandleRef tied to this wrapper so the wrapper stays
  /// reachable for the length of any native call that receives it. Dispose sets it to IntPtr.Zero,
  /// and that zero is how the class tells a released wrapper from a live one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for deleting the native object. Dispose clears it
  /// before calling delete_MessageKeys, so the delete can run at most once per wrapper. It is
  /// protected, so subclasses can read or change ownership, and that decides whether Dispose frees
  /// anything.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer without allocating. With cMemoryOwn false, the wrapper never
  /// deletes the object and only forgets the pointer on Dispose, so whoever passed false must keep
  /// the native object alive as long as this wrapper is used and free it elsewhere.
  /// </summary>
  internal MessageKeys(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper, or null, into the handle native calls take. A null argument becomes a
  /// HandleRef with no owner and IntPtr.Zero, so a null reaches native code as a null pointer
  /// instead of raising NullReferenceException here. A disposed wrapper also yields a zero handle,
  /// since Dispose zeroed swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(MessageKeys obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Safety net for wrappers that were never disposed. It runs Dispose on the finalizer thread, so
  /// an owned native object is still deleted, only later. Dispose is virtual, so an override in a
  /// subclass is what runs here too.
  /// </summary>
  ~MessageKeys() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object if this wrapper owns it and makes every later call a no-op. Trace
  /// for an owned wrapper: the first call sees a non-zero handle and an owned pointer, clears the
  /// flag, deletes the object and zeroes the handle. A second call finds a zero handle, skips both
  /// steps and only suppresses finalization again. For a non-owned wrapper the handle is zeroed but
  /// nothing is deleted.
  /// </summary>
  public virtual void Dispose() {
    // The lock makes the check of the handle and its clearing one step, so two threads calling
    // Dispose at once cannot both see a live handle and delete the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the native delete, so a Dispose that re-enters or runs again does not
          // delete a second time, even if delete_MessageKeys throws.
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_MessageKeys(swigCPtr);
        }
        // Zeroed whether or not the object was owned, so after Dispose getCPtr hands native code a
        // null pointer instead of a dangling one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called on every Dispose, including repeats, so the finalizer does not run later for an
      // already released wrapper. When Dispose itself is running from the finalizer, the call has
      // no further effect.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Every static string below follows this shape: call the matching native getter, check for a
  /// pending native exception, then return the value. The properties are static, so callers never
  /// need a MessageKeys instance or need to dispose one to read them.
  /// </summary>
  public static string ORIGINATOR_KEY {
    get {
      // The value comes from native code on each read. There is no managed cache, so reading this
      // property twice makes two native calls. A caller that reads a key inside a tight loop can
      // keep the result in a local.
      string ret = SolnoLioLibPINVOKE.MessageKeys_ORIGINATOR_KEY_get();
      // If the native getter recorded an exception, it is retrieved and thrown here and ret is
      // discarded. Checking right after the call, and before returning, keeps the error tied to
      // this read instead of surfacing on some later unrelated native call.
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      // Reached only when nothing was pending, so the caller never receives a value from a native
      // call that failed.
      return ret;
    } 
  }

  /// <summary>
  /// Same read pattern as ORIGINATOR_KEY: a native call per read and an exception check before the
  /// return.
  /// </summary>
  public static string MESSAGE_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_MESSAGE_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TYPE_KEY sits here. The three TYPE_ values appear further down, and the wrapper itself draws
  /// no link between a key and its possible values.
  /// </summary>
  public static string TYPE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TYPE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_KEY is read like the others. The many CONTEXT_ properties below are separate native
  /// getters, with no shared table behind them in managed code.
  /// </summary>
  public static string CONTEXT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// SESSION_KEY, like every key here, is returned exactly as the native getter gives it, with no
  /// trimming or checking in managed code.
  /// </summary>
  public static string SESSION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_SESSION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ORIGINATOR_APP follows the same pattern as ORIGINATOR_KEY, through its own native entry point.
  /// </summary>
  public static string ORIGINATOR_APP {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ORIGINATOR_APP_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The first of three TYPE_ values (RESPONSE, REQUEST, EVENT). Each is a separate native call, so
  /// comparing a message type against all three makes three crossings unless the caller stores
  /// them.
  /// </summary>
  public static string TYPE_RESPONSE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TYPE_RESPONSE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TYPE_REQUEST {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TYPE_REQUEST_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TYPE_EVENT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TYPE_EVENT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Start of a long run of CONTEXT_ strings that continues to CONTEXT_TRIGGER_APP_UPGRADE, plus
  /// three more later in the class. Each uses an entry point named after the property with a
  /// MessageKeys_ prefix and _get suffix. Renaming a property without renaming its entry point
  /// keeps working, because the property body names the entry point explicitly.
  /// </summary>
  public static string CONTEXT_FILESELECT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_FILESELECT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_UPLOAD {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_UPLOAD_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_DOWNLOAD {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_DOWNLOAD_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_STARTED, CONTEXT_STATUS and the transfer-phase contexts below follow the same read and
  /// rethrow steps.
  /// </summary>
  public static string CONTEXT_STARTED {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_STARTED_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_STATUS {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_STATUS_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_PRETRANSFER {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_PRETRANSFER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_PREFILE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_PREFILE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_TRANSFER_PROGRESS is read on demand like the rest; nothing here is computed or
  /// formatted in managed code.
  /// </summary>
  public static string CONTEXT_TRANSFER_PROGRESS {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_TRANSFER_PROGRESS_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_POST_TRANSFER {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_POST_TRANSFER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_ERROR is an ordinary string getter. A failure while fetching it comes back as a thrown
  /// pending exception, not as this value.
  /// </summary>
  public static string CONTEXT_ERROR {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_ERROR_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_SESSION_ACTIVE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_SESSION_ACTIVE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_FOLDERSELECT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_FOLDERSELECT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_RETRY and CONTEXT_QUEUED are independent getters with no ordering between them; any of
  /// these properties may be read first.
  /// </summary>
  public static string CONTEXT_RETRY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_RETRY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_QUEUED {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_QUEUED_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_SETBANDWIDTH {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_SETBANDWIDTH_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_CANCEL_TRANSFER {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_CANCEL_TRANSFER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The OPENFILESELECT, OPENFOLDERSELECT and two _BUBBLE variants below are distinct native
  /// getters, even where the names overlap.
  /// </summary>
  public static string CONTEXT_OPENFILESELECT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_OPENFILESELECT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_OPENFOLDERSELECT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_OPENFOLDERSELECT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_OPENDRAG_BUBBLE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_OPENDRAG_BUBBLE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_OPENFILESELECT_BUBBLE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_OPENFILESELECT_BUBBLE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_FILES_DELETED_EVENT is read the same way as every other CONTEXT_ string.
  /// </summary>
  public static string CONTEXT_FILES_DELETED_EVENT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_FILES_DELETED_EVENT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_GET_FILE_SIZE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_GET_FILE_SIZE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_OPENFOLDER {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_OPENFOLDER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_FILEMETADATA and CONTEXT_FILEMETADATA_RESULT are two separate reads with two entry
  /// points; one is not derived from the other in managed code.
  /// </summary>
  public static string CONTEXT_FILEMETADATA {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_FILEMETADATA_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_FILEMETADATA_RESULT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_FILEMETADATA_RESULT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Last property of the first CONTEXT_ run.
  /// </summary>
  public static string CONTEXT_TRIGGER_APP_UPGRADE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_TRIGGER_APP_UPGRADE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// First of several _CODE/_MSG or _CODE_VALUE/_MESSAGE_VALUE pairs. Each half is fetched on its
  /// own, so a failing native call can throw on one half after the other half was already read.
  /// </summary>
  public static string FOLDER_PERM_INVALID_CODE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FOLDER_PERM_INVALID_CODE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FOLDER_PERM_INVALID_MSG {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FOLDER_PERM_INVALID_MSG_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// CONTEXT_SAVE_TOKEN and the three AUTO_DELIVERY contexts after it resume the CONTEXT_ naming
  /// outside the main run.
  /// </summary>
  public static string CONTEXT_SAVE_TOKEN {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_SAVE_TOKEN_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_INIT_AUTO_DELIVERY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_INIT_AUTO_DELIVERY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_GET_AUTO_DELIVERY_INFO {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_GET_AUTO_DELIVERY_INFO_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_TERMINATE_AUTO_DELIVERY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_TERMINATE_AUTO_DELIVERY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// File-related keys (list, name, path, directory flag, size) start here. Each is a plain string
  /// getter, and any typing of the values they label is left to callers.
  /// </summary>
  public static string FILE_LIST_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_LIST_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FOLDER_LIST_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FOLDER_LIST_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILE_NAME_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_NAME_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILE_PATH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_PATH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// FILE_IS_DIR_KEY is still returned as a string like every other property in this class.
  /// </summary>
  public static string FILE_IS_DIR_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_IS_DIR_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILE_SIZE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_SIZE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RESULT_CODE_KEY is followed by three RESULT_CODE_ values (OK, CANCEL, FAIL). Each read is a
  /// separate native call.
  /// </summary>
  public static string RESULT_CODE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RESULT_CODE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RESULT_CODE_OK {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RESULT_CODE_OK_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RESULT_CODE_CANCEL {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RESULT_CODE_CANCEL_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RESULT_CODE_FAIL {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RESULT_CODE_FAIL_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// STATUS_KEY sits here, while STATUS_SUCCESS and STATUS_FAIL come after the ERROR_ keys. Their
  /// order in the class has no effect, since each is read independently.
  /// </summary>
  public static string STATUS_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_STATUS_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ERROR_KEY, ERROR_MESSAGE_KEY, ERROR_CODE_KEY and ERROR_CODE_VALUE are four distinct getters.
  /// The code gives them no shared state.
  /// </summary>
  public static string ERROR_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ERROR_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_MESSAGE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ERROR_MESSAGE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_CODE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ERROR_CODE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_CODE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ERROR_CODE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// STATUS_SUCCESS and STATUS_FAIL pair by name with STATUS_KEY above, but that pairing is not
  /// enforced anywhere in this class.
  /// </summary>
  public static string STATUS_SUCCESS {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_STATUS_SUCCESS_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string STATUS_FAIL {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_STATUS_FAIL_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// ERROR_MESSAGE_APP_SHUTDOWN follows the same read and rethrow steps as the keys.
  /// </summary>
  public static string ERROR_MESSAGE_APP_SHUTDOWN {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ERROR_MESSAGE_APP_SHUTDOWN_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// DESTINATION_KEY, SANDBOX_KEY and FORWARD_SLASH_VALUE are read with the same steps. The last is
  /// a value rather than a key, yet it gets no special handling.
  /// </summary>
  public static string DESTINATION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DESTINATION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string SANDBOX_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_SANDBOX_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FORWARD_SLASH_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FORWARD_SLASH_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TRANSFER_SIZE_KEY begins a group of transfer statistics keys (bytes, ETA, rates).
  /// </summary>
  public static string TRANSFER_SIZE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TRANSFER_SIZE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string LOG_FILE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_LOG_FILE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PAIRS_AFTER_COLLISION has both a _KEY and a _VALUE getter, fetched separately.
  /// </summary>
  public static string PAIRS_AFTER_COLLISION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_PAIRS_AFTER_COLLISION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string PAIRS_AFTER_COLLISION_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_PAIRS_AFTER_COLLISION_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string BYTES_SENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_BYTES_SENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TOTAL_BYTES_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TOTAL_BYTES_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ETA_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_ETA_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// FORMAT_RATE_KEY and RAW_RATE_KEY are separate getters with separate native entry points.
  /// </summary>
  public static string FORMAT_RATE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FORMAT_RATE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RAW_RATE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RAW_RATE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// First of twelve DATAPLANE_ keys: a PER10K_LOSS key, seven PACKETS_ keys and four BYTES_ keys.
  /// The CTRLPLANE_ block below repeats the same twelve suffixes in the same order, so a change to
  /// one block usually has a twin in the other.
  /// </summary>
  public static string DATAPLANE_PER10K_LOSS_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PER10K_LOSS_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_SENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_SENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_RESENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_RESENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_ACKED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_ACKED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_READ_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_READ_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The three REJ_ packet keys (DUP, LEFT, RIGHT) mirror the CTRLPLANE_ REJ_ keys further down.
  /// </summary>
  public static string DATAPLANE_PACKETS_REJ_DUP_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_REJ_DUP_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_REJ_LEFT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_REJ_LEFT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_PACKETS_REJ_RIGHT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_PACKETS_REJ_RIGHT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The four DATAPLANE_ BYTES_ keys use the same suffixes as the PACKETS_ keys above: SENT,
  /// RESENT, ACKED, READ.
  /// </summary>
  public static string DATAPLANE_BYTES_SENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_BYTES_SENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_BYTES_RESENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_BYTES_RESENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_BYTES_ACKED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_BYTES_ACKED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DATAPLANE_BYTES_READ_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DATAPLANE_BYTES_READ_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// First of the twelve CTRLPLANE_ keys, in the same order and with the same suffixes as the
  /// DATAPLANE_ block.
  /// </summary>
  public static string CTRLPLANE_PER10K_LOSS_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PER10K_LOSS_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_SENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_SENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_RESENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_RESENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_ACKED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_ACKED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_READ_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_READ_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The CTRLPLANE_ REJ_ keys match DATAPLANE_PACKETS_REJ_DUP_KEY and its two siblings one for one.
  /// </summary>
  public static string CTRLPLANE_PACKETS_REJ_DUP_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_REJ_DUP_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_REJ_LEFT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_REJ_LEFT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_PACKETS_REJ_RIGHT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_PACKETS_REJ_RIGHT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The CTRLPLANE_ BYTES_ keys close the block, parallel to the DATAPLANE_ BYTES_ keys.
  /// </summary>
  public static string CTRLPLANE_BYTES_SENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_BYTES_SENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_BYTES_RESENT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_BYTES_RESENT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_BYTES_ACKED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_BYTES_ACKED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CTRLPLANE_BYTES_READ_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CTRLPLANE_BYTES_READ_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// FILES_TRANSFERRED, FILES_SKIPPED and FILES_FAILED are three separate key getters.
  /// </summary>
  public static string FILES_TRANSFERRED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILES_TRANSFERRED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILES_SKIPPED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILES_SKIPPED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILES_FAILED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILES_FAILED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PROTOCOL_KEY and FILENAME_KEY are read like every other key. FILENAME_KEY and FILE_NAME_KEY
  /// further up are distinct properties backed by different entry points.
  /// </summary>
  public static string PROTOCOL_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_PROTOCOL_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILENAME_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILENAME_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RETRY_CURRENT_COUNT and RETRY_MAX_COUNT return strings, not numbers. No count arithmetic
  /// happens in this class.
  /// </summary>
  public static string RETRY_CURRENT_COUNT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RETRY_CURRENT_COUNT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RETRY_MAX_COUNT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RETRY_MAX_COUNT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// EST_TIME_KEY, CONNECTED_SERVER_KEY and USED_RELAY_KEY follow the usual read and rethrow steps.
  /// </summary>
  public static string EST_TIME_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_EST_TIME_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONNECTED_SERVER_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONNECTED_SERVER_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string USED_RELAY_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_USED_RELAY_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// EVENT_ERROR_CODE, _MESSAGE and _PRONAME keys are distinct from the ERROR_ keys above, with
  /// their own native getters.
  /// </summary>
  public static string EVENT_ERROR_CODE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_EVENT_ERROR_CODE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string EVENT_ERROR_MESSAGE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_EVENT_ERROR_MESSAGE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string EVENT_ERROR_PRONAME_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_EVENT_ERROR_PRONAME_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// BANDWIDTH_KEY is a plain string getter, separate from CONTEXT_SETBANDWIDTH.
  /// </summary>
  public static string BANDWIDTH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_BANDWIDTH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Four code/message value pairs start here: FILE_INJECT, FOLDER_INJECT, RELATIVE_PATH and
  /// NO_DEST_DIRS. Each half is a separate read, so a caller building an error from both makes two
  /// native calls, and either one may throw.
  /// </summary>
  public static string FILE_INJECT_ERROR_CODE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_INJECT_ERROR_CODE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILE_INJECT_ERROR_MESSAGE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FILE_INJECT_ERROR_MESSAGE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FOLDER_INJECT_ERROR_CODE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FOLDER_INJECT_ERROR_CODE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FOLDER_INJECT_ERROR_MESSAGE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_FOLDER_INJECT_ERROR_MESSAGE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// RELATIVE_PATH error code and message values, fetched independently.
  /// </summary>
  public static string RELATIVE_PATH_ERROR_CODE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RELATIVE_PATH_ERROR_CODE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string RELATIVE_PATH_ERROR_MESSAGE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_RELATIVE_PATH_ERROR_MESSAGE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// NO_DEST_DIRS error code and message values close the group of pairs.
  /// </summary>
  public static string NO_DEST_DIRS_ERROR_CODE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_NO_DEST_DIRS_ERROR_CODE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string NO_DEST_DIRS_ERROR_MESSAGE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_NO_DEST_DIRS_ERROR_MESSAGE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PRESENCE_TIMEOUT_KEY and PRESENCE_LEAVE_KEY are two independent getters.
  /// </summary>
  public static string PRESENCE_TIMEOUT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_PRESENCE_TIMEOUT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string PRESENCE_LEAVE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_PRESENCE_LEAVE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// TOKEN_KEY begins the token and auto-delivery keys, which run through AUTO_DELIVERY_IDS_KEY.
  /// </summary>
  public static string TOKEN_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_TOKEN_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// AUTO_DELIVERY_ID_KEY and AUTO_DELIVERY_IDS_KEY, further down, are different properties with
  /// different entry points, despite their similar names.
  /// </summary>
  public static string AUTO_DELIVERY_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string AUTO_DELIVERY_INFO_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_INFO_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// MACHINE_ID_KEY follows the same read pattern as the auto-delivery keys around it.
  /// </summary>
  public static string MACHINE_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_MACHINE_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string AUTO_DELIVERY_CONFIGURED_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_CONFIGURED_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string AUTO_DELIVERY_USER_EMAIL_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_USER_EMAIL_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string AUTO_DELIVERY_IDS_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_IDS_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// These two CONTEXT_ values sit apart from the main CONTEXT_ run, but are read the same way.
  /// </summary>
  public static string CONTEXT_AUTODELIVERYFOLDERSELECT {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_AUTODELIVERYFOLDERSELECT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT_AUTODELIVERYFOLDER {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_CONTEXT_AUTODELIVERYFOLDER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// USER_EMAIL_KEY and AUTO_DELIVERY_USER_EMAIL_KEY above are separate getters, with no shared
  /// value in managed code.
  /// </summary>
  public static string USER_EMAIL_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_USER_EMAIL_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// AUTO_DELIVERY_TRANSFER_RUNNING and DIRECTION_KEY follow the usual pattern.
  /// </summary>
  public static string AUTO_DELIVERY_TRANSFER_RUNNING {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_AUTO_DELIVERY_TRANSFER_RUNNING_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DIRECTION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_DIRECTION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// METADATA_TYPE_KEY is followed by three METADATA_TYPE_ values (RAW, XML, NONE), each a separate
  /// native read.
  /// </summary>
  public static string METADATA_TYPE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_TYPE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_TYPE_RAW_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_TYPE_RAW_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_TYPE_XML_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_TYPE_XML_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_TYPE_NONE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_TYPE_NONE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The remaining METADATA_ keys cover length, endpoint, portal URL, token, attributes, files and
  /// data. Each is a plain string getter.
  /// </summary>
  public static string METADATA_LENGTH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_LENGTH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_ENDPOINT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_ENDPOINT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_PORTAL_URL_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_PORTAL_URL_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_TOKEN_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_TOKEN_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_ATTRIBUTES_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_ATTRIBUTES_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The METADATA_ATTRIBUTE_ ID, FROM and TO keys are independent reads.
  /// </summary>
  public static string METADATA_ATTRIBUTE_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_ATTRIBUTE_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_ATTRIBUTE_FROM_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_ATTRIBUTE_FROM_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_ATTRIBUTE_TO_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_ATTRIBUTE_TO_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_FILES_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_FILES_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_FILE_NAME_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_FILE_NAME_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_FILE_LENGTH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_FILE_LENGTH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// METADATA_DATA_KEY and its OFFSET, LENGTH and VALUE keys are four separate native getters.
  /// </summary>
  public static string METADATA_DATA_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_DATA_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_DATA_OFFSET_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_DATA_OFFSET_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_DATA_LENGTH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_DATA_LENGTH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string METADATA_DATA_VALUE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_DATA_VALUE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// METADATA_RESPONSE_KEY is the last string property and is read the same way as the first.
  /// </summary>
  public static string METADATA_RESPONSE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.MessageKeys_METADATA_RESPONSE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native MessageKeys through new_MessageKeys and chains to the internal
  /// constructor with ownership true, so Dispose or the finalizer will delete it. The chained
  /// constructor runs first, so the pointer and ownership are already stored before the check
  /// below.
  /// </summary>
  public MessageKeys() : this(SolnoLioLibPINVOKE.new_MessageKeys(), true) {
    // Runs after the wrapper has recorded the pointer. If the native constructor left an exception
    // pending, it is thrown here, and the caller never receives the instance.
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
