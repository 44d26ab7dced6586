/*
 * Mirrors the session handler for system status events. A protected constructor creates an owned
 * native handler. When the subclass overrides handleSystemStatusEvent, it hands native code a
 * delegate that wraps each incoming pointer as a non-owning SystemStatusEvent and calls the
 * override. Disposal deletes through this level, clears the shared ownership flag and then lets
 * the base zero its pointer.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class ISystemStatusEventHandler : IEventHandler {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; this level keeps the original for its own native calls.
  /// </summary>
  internal ISystemStatusEventHandler(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.ISystemStatusEventHandler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISystemStatusEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISystemStatusEventHandler() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_ISystemStatusEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void handleSystemStatusEvent(SystemStatusEvent arg0) {
    SolnoLioLibPINVOKE.ISystemStatusEventHandler_handleSystemStatusEvent(swigCPtr, SystemStatusEvent.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  protected ISystemStatusEventHandler() : this(SolnoLioLibPINVOKE.new_ISystemStatusEventHandler(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleSystemStatusEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateISystemStatusEventHandler_0(SwigDirectorhandleSystemStatusEvent);
    SolnoLioLibPINVOKE.ISystemStatusEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // GetMethod is given the exact parameter types, so an overload with another signature is not
    // mistaken for the override.
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName,
    System.Reflection.BindingFlags.Public |
    System.Reflection.BindingFlags.NonPublic |
    System.Reflection.BindingFlags.Instance,
    null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISystemStatusEventHandler));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleSystemStatusEvent(IntPtr arg0) {
    // Non-owning wrapper: disposing the event object never deletes the native event.
    handleSystemStatusEvent(new SystemStatusEvent(arg0, false));
  }

  public delegate void SwigDelegateISystemStatusEventHandler_0(IntPtr arg0);

  private SwigDelegateISystemStatusEventHandler_0 swigDelegate0;

  /// <summary>
  /// Parameter types used to find the exact handleSystemStatusEvent overload.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SystemStatusEvent) };
}

}
