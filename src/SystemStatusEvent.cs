/*
 * Wraps a native status event and returns its status text; the wrapper deletes the native object
 * on Dispose or finalization only when it owns it.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A status report of the core service: "paused", "resumed" or "shut_down".
/// </summary>
public class SystemStatusEvent : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SystemStatusEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SystemStatusEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SystemStatusEvent() {
    Dispose();
  }

  /// <summary>
  /// Locking on this wrapper and zeroing the handle mean a second Dispose, whether from user code
  /// or the finalizer, deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_SystemStatusEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public string getStatus() {
    // A native error set during the call is rethrown before the string is returned.
    string ret = SolnoLioLibPINVOKE.SystemStatusEvent_getStatus(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
