/*
 * Extends the identifier wrapper with progress figures (bytes transferred, total bytes, estimated
 * time remaining, transfer rate, percent complete and an opaque stats value), each read and
 * written through paired native getter and setter calls. The wrapper keeps two handles to the same
 * native object: its own, used for the progress calls, and an upcast pointer held by the base for
 * the inherited calls. Disposal runs the derived step first and then the base step, and the shared
 * ownership flag decides which step deletes.
 */
namespace SolnoLio {
  using System;
  using System.Runtime.InteropServices;

  public class AppTransferProgressEvent : AppTransferEventIdentifier {
    /// <summary>
    /// Pointer to the native object as the derived type; this is separate from the base's private
    /// handle, which holds the upcast pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The raw pointer is upcast natively before it reaches the base constructor, so the inherited
    /// native calls get a base-typed pointer; both levels then share the one ownership flag set
    /// there.
    /// </summary>
    internal AppTransferProgressEvent(global::System.IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.AppTransferProgressEvent_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(AppTransferProgressEvent obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~AppTransferProgressEvent() {
      Dispose();
    }
    /// <summary>
    /// For an owning wrapper: ownership becomes false, delete_AppTransferProgressEvent frees the
    /// native object, the derived handle is zeroed, and then base.Dispose sees ownership false and
    /// only zeroes its own handle, so the object is deleted once. Repeat calls find zero handles
    /// and do nothing.
    /// </summary>
    public override void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            SolnoLioLibPINVOKE.delete_AppTransferProgressEvent(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    /// <summary>
    /// The native object is created inside this(...), so a recorded native exception is thrown only
    /// after both handles have been set.
    /// </summary>
    public AppTransferProgressEvent(TransferId arg0) : this(SolnoLioLibPINVOKE.new_AppTransferProgressEvent__SWIG_0(TransferId.getCPtr(arg0)), true) {
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public AppTransferProgressEvent(AppTransferProgressEvent arg0) : this(SolnoLioLibPINVOKE.new_AppTransferProgressEvent__SWIG_1(AppTransferProgressEvent.getCPtr(arg0)), true) {
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public AppTransferProgressEvent __assign__(AppTransferProgressEvent arg0) {
      // The result does not own its native object, as with the base __assign__.
      AppTransferProgressEvent ret = new AppTransferProgressEvent(SolnoLioLibPINVOKE.AppTransferProgressEvent___assign__(swigCPtr, AppTransferProgressEvent.getCPtr(arg0)), false);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setBytesTransferred(ulong bytesTransferred) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setBytesTransferred(swigCPtr, bytesTransferred);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getBytesTransferred() {
      ulong ret = SolnoLioLibPINVOKE.AppTransferProgressEvent_getBytesTransferred(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Declared without override, so it hides the base method. A call through an
    /// AppTransferEventIdentifier reference runs the base native getter, not this one.
    /// </summary>
    public EventCategory getEventCategory() {
      EventCategory ret = (EventCategory)SolnoLioLibPINVOKE.AppTransferProgressEvent_getEventCategory(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setTotalBytes(ulong totalBytes) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setTotalBytes(swigCPtr, totalBytes);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getTotalBytes() {
      ulong ret = SolnoLioLibPINVOKE.AppTransferProgressEvent_getTotalBytes(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The value passes to native code unchanged; units are whatever the native side uses.
    /// </summary>
    public void setEstTimeRemaining(ulong estimatedTimeRemaining) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setEstTimeRemaining(swigCPtr, estimatedTimeRemaining);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getEstTimeRemaining() {
      ulong ret = SolnoLioLibPINVOKE.AppTransferProgressEvent_getEstTimeRemaining(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setTransferRate(ulong formattedRate) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setTransferRate(swigCPtr, formattedRate);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public ulong getTransferRate() {
      ulong ret = SolnoLioLibPINVOKE.AppTransferProgressEvent_getTransferRate(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The parameter is a byte, so the managed side can only pass values from 0 to 255.
    /// </summary>
    public void setPercentComplete(byte percentComplete) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setPercentComplete(swigCPtr, percentComplete);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public byte getPercentComplete() {
      byte ret = SolnoLioLibPINVOKE.AppTransferProgressEvent_getPercentComplete(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setOtherStats(SWIGTYPE_p_transfer_progress_stats stats) {
      SolnoLioLibPINVOKE.AppTransferProgressEvent_setOtherStats(swigCPtr, SWIGTYPE_p_transfer_progress_stats.getCPtr(stats));
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    }

    public SWIGTYPE_p_transfer_progress_stats getOtherStats() {
      SWIGTYPE_p_transfer_progress_stats ret = new SWIGTYPE_p_transfer_progress_stats(SolnoLioLibPINVOKE.AppTransferProgressEvent_getOtherStats(swigCPtr), true);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
