/*
 * Exposes a set of string keys and texts held by the native library as static read-only
 * properties. Each getter calls into the native library on every access, without caching, and
 * raises any exception the native call left pending before returning. The instance constructor and
 * Dispose only manage the lifetime of a native AppGuiKeys object; none of the static properties
 * uses an instance.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class AppGuiKeys : IDisposable {
  /// <summary>
  /// Native object pointer; it is zero once the object is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object and must delete it.
  /// </summary>
  protected bool swigCMemOwn;

  internal AppGuiKeys(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so native code receives a null object.
  /// </summary>
  internal static HandleRef getCPtr(AppGuiKeys obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reaches the same cleanup as an explicit Dispose. Dispose suppresses
  /// finalization, so an object disposed by hand is not finalized later.
  /// </summary>
  ~AppGuiKeys() {
    Dispose();
  }

  /// <summary>
  /// The lock stops concurrent calls from deleting twice. The ownership flag is cleared before the
  /// delete and the handle is zeroed after it, so repeated calls do nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_AppGuiKeys(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each read is a fresh native call that returns a new managed string; nothing is stored in this
  /// class.
  /// </summary>
  public static string UPDATE_RELEASE_NOTES_URL_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_UPDATE_RELEASE_NOTES_URL_KEY_get();
      // The pending-exception check must follow the native call, because the native side records
      // failures there instead of throwing across the boundary; every getter below repeats this
      // pattern.
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string DIALOG_TEXT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_DIALOG_TEXT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string UPDATE_RELEASE_NOTES_TEXT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_UPDATE_RELEASE_NOTES_TEXT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string PARENT_EVENT_ID_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_PARENT_EVENT_ID_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CHECK_FOR_UPDATE_STATUS_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_CHECK_FOR_UPDATE_STATUS_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string WARN_ICON_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_WARN_ICON_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string INSTALL_UPDATE_DIALOG {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_INSTALL_UPDATE_DIALOG_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string BROWSER_DELIMITER {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_BROWSER_DELIMITER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string UPDATE_LEARN_MORE_TEXT {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_UPDATE_LEARN_MORE_TEXT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string UPDATE_RELEASE_NOTES_TEXT {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_UPDATE_RELEASE_NOTES_TEXT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ON_CHECK_FOR_UPDATE_FAIL_DIALOG {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ON_CHECK_FOR_UPDATE_FAIL_DIALOG_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ON_CHECK_FOR_UPDATE_LATEST_DIALOG {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ON_CHECK_FOR_UPDATE_LATEST_DIALOG_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TRAY_CHECK_FOR_UPDATE_TEXT_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_TRAY_CHECK_FOR_UPDATE_TEXT_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_FAILED_DOWNLOAD_UPDATE_VALUE {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ERROR_FAILED_DOWNLOAD_UPDATE_VALUE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_QUITTING_APP_KEY {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ERROR_QUITTING_APP_KEY_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// PART1 and PART2 are read as separate values; this class does not join them.
  /// </summary>
  public static string ERROR_QUITTING_APP_VALUE_PART1 {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ERROR_QUITTING_APP_VALUE_PART1_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string ERROR_QUITTING_APP_VALUE_PART2 {
    get {
      string ret = SolnoLioLibPINVOKE.AppGuiKeys_ERROR_QUITTING_APP_VALUE_PART2_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a native instance, which is deleted on Dispose or finalization; the static
  /// properties do not need one.
  /// </summary>
  public AppGuiKeys() : this(SolnoLioLibPINVOKE.new_AppGuiKeys(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
