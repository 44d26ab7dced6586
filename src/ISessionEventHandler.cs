/*
 * Lets a C# subclass receive session events from native code. The constructor is protected, so the
 * type is only instantiated through a subclass. It creates an owned native handler, then connects
 * a callback only if the subclass overrides handleSessionEvent. The callback wraps the incoming
 * pointer as a non-owning SessionEvent and dispatches to the override.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class ISessionEventHandler : IEventHandler {
  private HandleRef swigCPtr;

  internal ISessionEventHandler(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.ISessionEventHandler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISessionEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISessionEventHandler() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_ISessionEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void handleSessionEvent(SessionEvent arg0) {
    SolnoLioLibPINVOKE.ISessionEventHandler_handleSessionEvent(swigCPtr, SessionEvent.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  protected ISessionEventHandler() : this(SolnoLioLibPINVOKE.new_ISessionEventHandler(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleSessionEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateISessionEventHandler_0(SwigDirectorhandleSessionEvent);
    // swigDelegate0 is null when there is no override, and native code receives that null.
    SolnoLioLibPINVOKE.ISessionEventHandler_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName,
    System.Reflection.BindingFlags.Public |
    System.Reflection.BindingFlags.NonPublic |
    System.Reflection.BindingFlags.Instance,
    null, methodTypes, null);
    // A subclass that does not override gets this class as DeclaringType, so the result is false
    // and no callback is connected.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ISessionEventHandler));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleSessionEvent(IntPtr arg0) {
    // The event wrapper is non-owning, so disposing it inside the override never deletes the
    // native event.
    handleSessionEvent(new SessionEvent(arg0, false));
  }

  public delegate void SwigDelegateISessionEventHandler_0(IntPtr arg0);

  /// <summary>
  /// Kept as a field so the delegate handed to native code is not collected while this object
  /// lives.
  /// </summary>
  private SwigDelegateISessionEventHandler_0 swigDelegate0;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(SessionEvent) };
}

}
