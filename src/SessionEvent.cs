/*
 * Wraps a native session event and reads its state and session id through native calls; a native
 * error raised during a call is rethrown in C# right after it.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A change of the core session's state, with the id of that session.
/// </summary>
public class SessionEvent : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared on the first Dispose,
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SessionEvent(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SessionEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SessionEvent() {
    Dispose();
  }

  /// <summary>
  /// Runs from both the finalizer and user code; a second call finds a zero handle and deletes
  /// nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_SessionEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SessionEvent.SessionState getState() {
    // The native value is cast straight to SessionState, where BEGUN is 0 and ENDED is 1.
    SessionEvent.SessionState ret = (SessionEvent.SessionState)SolnoLioLibPINVOKE.SessionEvent_getState(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getSessionId() {
    string ret = SolnoLioLibPINVOKE.SessionEvent_getSessionId(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public enum SessionState {
    BEGUN,
    ENDED
  }

}

}
