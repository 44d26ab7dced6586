/*
 * Wraps a native transfer-event identifier behind a managed handle: constructors get a native
 * pointer through SolnoLioLibPINVOKE, each member passes that pointer back to a native function,
 * and Dispose or the finalizer releases it. After each native call the wrapper checks
 * SWIGPendingException.Pending and rethrows any exception the native side recorded, so errors
 * surface right after the failing call. Static properties fetch category name strings from native
 * code, and the nested EventCategory enum is the managed form of the integer the native category
 * getter returns.
 */
namespace SolnoLio {
  using System;
  using System.Runtime.InteropServices;

  public class AppTransferEventIdentifier : IDisposable {
    /// <summary>
    /// Native pointer for this wrapper; HandleRef keeps the wrapper reachable while a P/Invoke call
    /// that uses it runs. Dispose sets it to zero.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native object; protected so a derived wrapper can
    /// clear it before its own delete, which stops the base Dispose from deleting a second time.
    /// </summary>
    protected bool swigCMemOwn;

    internal AppTransferEventIdentifier(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of this
    /// method throwing.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AppTransferEventIdentifier obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only if Dispose was never called, because Dispose calls GC.SuppressFinalize.
    /// </summary>
    ~AppTransferEventIdentifier() {
      Dispose();
    }
    /// <summary>
    /// The lock keeps the finalizer and an explicit call from both deleting. Ownership is cleared
    /// before the delete and the handle zeroed after, so a second call finds a zero handle and does
    /// nothing; a non-owning wrapper only drops its handle.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            SolnoLioLibPINVOKE.delete_AppTransferEventIdentifier(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Each read calls into native code again; nothing is cached on the managed side.
    /// </summary>
    public static string STATUS_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_STATUS_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string ERROR_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_ERROR_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string EVENT_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_EVENT_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string PROGRESS_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_PROGRESS_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string METADATA_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_METADATA_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public static string UNKNOWN_CATEGORY {
      get {
        string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_UNKNOWN_CATEGORY_get();
        if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates a new native object owned by this wrapper; a null TransferId reaches native code as
    /// a null pointer through getCPtr.
    /// </summary>
    public AppTransferEventIdentifier(TransferId arg0) : this(SolnoLioLibPINVOKE.new_AppTransferEventIdentifier__SWIG_0(TransferId.getCPtr(arg0)), true) {
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The copy is a separate native object owned by the new wrapper, so disposing either one
    /// leaves the other intact.
    /// </summary>
    public AppTransferEventIdentifier(AppTransferEventIdentifier arg0) : this(SolnoLioLibPINVOKE.new_AppTransferEventIdentifier__SWIG_1(AppTransferEventIdentifier.getCPtr(arg0)), true) {
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public AppTransferEventIdentifier __assign__(AppTransferEventIdentifier arg0) {
      // The result is built with ownership false, so disposing it never deletes the native object
      // it points at.
      AppTransferEventIdentifier ret = new AppTransferEventIdentifier(SolnoLioLibPINVOKE.AppTransferEventIdentifier___assign__(swigCPtr, AppTransferEventIdentifier.getCPtr(arg0)), false);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public EventCategory getEventCategory() {
      // The native integer is cast straight to EventCategory, so values map by position: 0 is
      // Progress, 4 is Metadata.
      EventCategory ret = (EventCategory)SolnoLioLibPINVOKE.AppTransferEventIdentifier_getEventCategory(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getEventCategoryAsString() {
      string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_getEventCategoryAsString(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public TransferId getTransferId() {
      // The returned wrapper does not own its native object, so disposing it frees nothing.
      TransferId ret = new TransferId(SolnoLioLibPINVOKE.AppTransferEventIdentifier_getTransferId(swigCPtr), false);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setMonitorId(string monitorId) {
      SolnoLioLibPINVOKE.AppTransferEventIdentifier_setMonitorId(swigCPtr, monitorId);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public string getMonitorId() {
      string ret = SolnoLioLibPINVOKE.AppTransferEventIdentifier_getMonitorId(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public enum EventCategory {
      Progress,
      Status,
      Event,
      Error,
      Metadata
    }

  }

}
