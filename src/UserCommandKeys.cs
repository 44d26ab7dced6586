/*
 * Publishes string constants held in native code as static read-only properties. Each getter calls
 * its own SolnoLioLibPINVOKE accessor on every read, with no managed-side caching, and rethrows
 * any exception left pending by that call. The instance part only manages the lifetime of a native
 * object: the constructor creates one it owns, and Dispose or the finalizer deletes it once. None
 * of the static properties needs an instance.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class UserCommandKeys : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing pointer; with cMemoryOwn false, deletion is left to whoever else owns the
  /// native object.
  /// </summary>
  internal UserCommandKeys(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so native calls receive a null pointer rather than a
  /// NullReferenceException being thrown here.
  /// </summary>
  internal static HandleRef getCPtr(UserCommandKeys obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~UserCommandKeys() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the object is already disposed, so repeated calls skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, so this wrapper never issues the delete
          // twice.
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_UserCommandKeys(swigCPtr);
        }
        // Dropping a non-owned pointer leaves the native object alive for its owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Reads the key from native code on each access; a pending native exception is thrown instead of
  /// returning the string.
  /// </summary>
  public static string ORIGINATOR_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_ORIGINATOR_KEY_get();
      // Checked right after the native call, so the string is discarded when the call failed.
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Like the other keys here, the result is a plain string whose type matches the key parameter of
  /// UserCommandMessage.getValue, setValue and setBoolValue.
  /// </summary>
  public static string SESSION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_SESSION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FILE_LIST_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_FILE_LIST_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TRANSFER_CONFIG_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_TRANSFER_CONFIG_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string INJECTION_DIALOG_RESULT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_INJECTION_DIALOG_RESULT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string SHOW_INSTALL_PROMPT_RESULT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_SHOW_INSTALL_PROMPT_RESULT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string PRESENCE_TIMEOUT_ORIGINATOR_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_PRESENCE_TIMEOUT_ORIGINATOR_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string PRESENCE_TIMEOUT_SESSION_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_PRESENCE_TIMEOUT_SESSION_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string APP_STATE_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_APP_STATE_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Unlike most of its neighbours, its name lacks the _KEY suffix, but it is read the same way.
  /// </summary>
  public static string ACTIVE_TRANSFERS {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_ACTIVE_TRANSFERS_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TRANSFER_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_TRANSFER_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string REQUESTER_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_REQUESTER_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string NETWORK_CONNECTIVITY_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_NETWORK_CONNECTIVITY_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string MANIFEST_PATH_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_MANIFEST_PATH_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string MIN_VERSION_REASON_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_MIN_VERSION_REASON_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string WARN_ICON_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_WARN_ICON_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// DIALOG_YES_VALUE, DIALOG_CANCEL_VALUE, TRUE_VALUE and FALSE_VALUE are fetched exactly like the
  /// keys; the code gives them no different treatment.
  /// </summary>
  public static string DIALOG_YES_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_DIALOG_YES_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DIALOG_CANCEL_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_DIALOG_CANCEL_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TRUE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_TRUE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string FALSE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.UserCommandKeys_FALSE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a native instance; if construction raised a native exception, it is rethrown
  /// after the wrapper already holds the returned pointer.
  /// </summary>
  public UserCommandKeys() : this(SolnoLioLibPINVOKE.new_UserCommandKeys(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
