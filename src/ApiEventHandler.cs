/*
 * Wraps a native event-handler object and lets a C# subclass override handleApiGuiEvent and
 * sendResponse so that native calls reach managed code. Construction first creates the native
 * object. SwigDirectorConnect then uses reflection to find which of the two methods a subclass
 * overrides, and registers a delegate for each one with the native side. Those delegates wrap the
 * incoming message pointer and call the virtual method. Dispose deletes the native object only
 * when this wrapper owns it.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class ApiEventHandler : IDisposable {
  /// <summary>
  /// Native object pointer; it is set to zero after Dispose, which turns later Dispose calls into
  /// no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before the delete, so the
  /// delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// The delegates handed to native code are held in fields so they stay reachable for the
  /// wrapper's lifetime; each stays null if the subclass does not override that method.
  /// </summary>
  private SwigDelegateApiEventHandler_0 swigDelegate0;
  private SwigDelegateApiEventHandler_1 swigDelegate1;

  internal ApiEventHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ApiEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ApiEventHandler() {
    Dispose();
  }

  public delegate void SwigDelegateApiEventHandler_0(IntPtr arg0);
  public delegate void SwigDelegateApiEventHandler_1(IntPtr arg0);

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_ApiEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ApiEventHandler() : this(SolnoLioLibPINVOKE.new_ApiEventHandler(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void handleApiGuiEvent(SessionMessage arg0) {
    // When an override exists, the explicit entry point runs the native base implementation
    // directly, so a base.handleApiGuiEvent call made from an override does not dispatch back into
    // that override.
    if (SwigDerivedClassHasMethod("handleApiGuiEvent", swigMethodTypes0)) SolnoLioLibPINVOKE.ApiEventHandler_handleApiGuiEventSwigExplicitApiEventHandler(swigCPtr, SessionMessage.getCPtr(arg0)); else SolnoLioLibPINVOKE.ApiEventHandler_handleApiGuiEvent(swigCPtr, SessionMessage.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void sendResponse(SessionMessage arg0) {
    if (SwigDerivedClassHasMethod("sendResponse", swigMethodTypes1)) SolnoLioLibPINVOKE.ApiEventHandler_sendResponseSwigExplicitApiEventHandler(swigCPtr, SessionMessage.getCPtr(arg0)); else SolnoLioLibPINVOKE.ApiEventHandler_sendResponse(swigCPtr, SessionMessage.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("handleApiGuiEvent", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateApiEventHandler_0(SwigDirectorhandleApiGuiEvent);
    if (SwigDerivedClassHasMethod("sendResponse", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateApiEventHandler_1(SwigDirectorsendResponse);
    SolnoLioLibPINVOKE.ApiEventHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// DeclaringType is ApiEventHandler itself unless a subclass redeclares the method with this
  /// exact parameter list. For a class A : ApiEventHandler that overrides only sendResponse, this
  /// returns true for sendResponse and false for handleApiGuiEvent.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ApiEventHandler));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleApiGuiEvent(IntPtr arg0) {
    // The message is wrapped with ownership false, so disposing the wrapper does not delete the
    // native message.
    handleApiGuiEvent(new SessionMessage(arg0, false));
  }

  private void SwigDirectorsendResponse(IntPtr arg0) {
    sendResponse(new SessionMessage(arg0, false));
  }

  private static Type[] swigMethodTypes0 = new Type[] { typeof(SessionMessage) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SessionMessage) };
}

}
