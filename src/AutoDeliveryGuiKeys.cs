/*
 * Exposes named string constants for an auto-delivery interface, such as progress-event field
 * keys, transfer direction labels, waiting texts and the hot folder, portal URL and auto-delivery
 * id keys. Each value is fetched from native code on every read. The constants are static, so
 * reading them needs no instance; the instance part is only the native handle with its ownership
 * and disposal.
 */
namespace SolnoLio {
  using System;
  using System.Runtime.InteropServices;

  public class AutoDeliveryGuiKeys : IDisposable {
    /// <summary>
    /// Native pointer for this wrapper; Dispose replaces it with a zero handle.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when Dispose must delete the native object; cleared before the delete so it can happen
    /// only once.
    /// </summary>
    protected bool swigCMemOwn;

    internal AutoDeliveryGuiKeys(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a zero handle rather than an exception.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AutoDeliveryGuiKeys obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AutoDeliveryGuiKeys() {
      Dispose();
    }
    /// <summary>
    /// Locked so the finalizer and an explicit call cannot both delete; after the first call the
    /// handle is zero, so later calls only repeat SuppressFinalize.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            SolnoLioLibPINVOKE.delete_AutoDeliveryGuiKeys(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Every getter calls native code on each access and throws any exception the native side
    /// recorded before it returns the string.
    /// </summary>
    public static string PROGRESS_EVENT_FILEPATH_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PROGRESS_EVENT_FILEPATH_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PROGRESS_EVENT_PERCENT_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PROGRESS_EVENT_PERCENT_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PROGRESS_EVENT_TOTAL_BYTES_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PROGRESS_EVENT_TOTAL_BYTES_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PROGRESS_EVENT_ETA_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PROGRESS_EVENT_ETA_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PROGRESS_EVENT_BYTES_TRANSFERRED_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PROGRESS_EVENT_BYTES_TRANSFERRED_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string TRANSFER_DIRECTION_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_TRANSFER_DIRECTION_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string TRANSFER_UPLOAD_TEXT {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_TRANSFER_UPLOAD_TEXT_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string TRANSFER_DOWNLOAD_TEXT {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_TRANSFER_DOWNLOAD_TEXT_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string WAITING_FOR_UPLOAD_TEXT {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_WAITING_FOR_UPLOAD_TEXT_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string WAITING_FOR_DOWNLOAD_TEXT {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_WAITING_FOR_DOWNLOAD_TEXT_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string HOT_FOLDER_PATH_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_HOT_FOLDER_PATH_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PORTAL_URL_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_PORTAL_URL_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string AUTO_DELIVERY_ID_KEY {
      get {
        string ret = SolnoLioLibPINVOKE.AutoDeliveryGuiKeys_AUTO_DELIVERY_ID_KEY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a native instance owned by this wrapper, which Dispose or the finalizer deletes.
    /// </summary>
    public AutoDeliveryGuiKeys() : this(SolnoLioLibPINVOKE.new_AutoDeliveryGuiKeys(), true) {
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

  }

}
