/*
 * Exposes a native state machine to managed code. The parameterless constructor creates and owns a
 * native instance, getState reads its current State, and getStateAsString asks the native side for
 * the name of any State passed in. Native exceptions are rethrown after each call.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class UserAppStateMachineWin : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal UserAppStateMachineWin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UserAppStateMachineWin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserAppStateMachineWin() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_UserAppStateMachineWin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public State getState() {
    // The native int is cast to State; a C# enum cast does not reject an int that matches no named
    // member.
    State ret = (State)SolnoLioLibPINVOKE.UserAppStateMachineWin_getState(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Names the State passed in, not necessarily the current one; pass getState() to name the
  /// current state.
  /// </summary>
  public string getStateAsString(State state) {
    string ret = SolnoLioLibPINVOKE.UserAppStateMachineWin_getStateAsString(swigCPtr, (int)state);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UserAppStateMachineWin() : this(SolnoLioLibPINVOKE.new_UserAppStateMachineWin(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
