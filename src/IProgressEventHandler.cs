/*
 * Adds a progress-handler identifier on top of the event-handler base, alongside the identifier
 * the base already carries. It keeps its own pointer to the native object while the base holds the
 * upcast pointer. Both pointers are released through one ownership flag.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class IProgressEventHandler : IEventHandler {
  private HandleRef swigCPtr;

  internal IProgressEventHandler(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.IProgressEventHandler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProgressEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProgressEventHandler() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_IProgressEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs inside the lock after this level has zeroed its pointer; with the flag already
      // cleared, base.Dispose only zeroes the base pointer.
      base.Dispose();
    }
  }

  public SWIGTYPE_p_Utilities__SMPI__MsgHandlerId getProgressHandlerId() {
    // The returned identifier wrapper owns its native object.
    SWIGTYPE_p_Utilities__SMPI__MsgHandlerId ret = new SWIGTYPE_p_Utilities__SMPI__MsgHandlerId(SolnoLioLibPINVOKE.IProgressEventHandler_getProgressHandlerId(swigCPtr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setProgressHandlerId(SWIGTYPE_p_Utilities__SMPI__MsgHandlerId progressHanderId) {
    SolnoLioLibPINVOKE.IProgressEventHandler_setProgressHandlerId(swigCPtr, SWIGTYPE_p_Utilities__SMPI__MsgHandlerId.getCPtr(progressHanderId));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
