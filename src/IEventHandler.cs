/*
 * Base wrapper for native event handlers, holding an identifier that can be read and replaced
 * through the native object. The derived handler classes pass it an upcast pointer and share its
 * ownership flag, so its Dispose runs last in their chains.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class IEventHandler : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEventHandler() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_IEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SWIGTYPE_p_Utilities__SMPI__MsgHandlerId getEventHandlerId() {
    // Passing true means the returned wrapper owns its native identifier and deletes it when that
    // wrapper is disposed.
    SWIGTYPE_p_Utilities__SMPI__MsgHandlerId ret = new SWIGTYPE_p_Utilities__SMPI__MsgHandlerId(SolnoLioLibPINVOKE.IEventHandler_getEventHandlerId(swigCPtr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEventHandlerId(SWIGTYPE_p_Utilities__SMPI__MsgHandlerId eventHanderId) {
    // A null argument reaches native code as a zero pointer.
    SolnoLioLibPINVOKE.IEventHandler_setEventHandlerId(swigCPtr, SWIGTYPE_p_Utilities__SMPI__MsgHandlerId.getCPtr(eventHanderId));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
