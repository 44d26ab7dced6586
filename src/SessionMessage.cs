/*
 * Wraps a native object that is also a message: the base holds the upcast pointer, while this
 * class keeps the derived one for session access and deletion.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A message that also names the session it belongs to.
/// </summary>
public class SessionMessage : message {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, which may differ from cPtr, so each
  /// class keeps its own handle.
  /// </summary>
  internal SessionMessage(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.SessionMessage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SessionMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SessionMessage() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the field inherited from message, so clearing it here is already seen by
  /// base.Dispose, which runs afterwards.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_SessionMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public string session {
    set {
      SolnoLioLibPINVOKE.SessionMessage_session_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.SessionMessage_session_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native object that this wrapper owns and deletes on Dispose.
  /// </summary>
  public SessionMessage() : this(SolnoLioLibPINVOKE.new_SessionMessage(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
