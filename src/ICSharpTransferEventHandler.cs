/*
 * Lets C# code receive transfer and transfer-progress events from native code by subclassing. The
 * public constructor creates an owned native handler. It then checks by reflection which of the
 * two handle methods the runtime type overrides and hands native code one callback delegate per
 * overridden method. A callback wraps the event pointer in a non-owning event object and calls the
 * virtual method, so the subclass override runs. The base implementations themselves forward to
 * the native handler.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class ICSharpTransferEventHandler : IProgressEventHandler {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base chain receives the pointer converted to the base type while this level keeps the
  /// original; both levels share the one inherited ownership flag.
  /// </summary>
  internal ICSharpTransferEventHandler(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.ICSharpTransferEventHandler_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ICSharpTransferEventHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICSharpTransferEventHandler() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // This is the inherited flag, so clearing it here stops base.Dispose from deleting the
        // native object a second time; the base then only zeroes its own handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_ICSharpTransferEventHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual void handleTransferEventForCSharp(AppTransferEvent arg0) {
    SolnoLioLibPINVOKE.ICSharpTransferEventHandler_handleTransferEventForCSharp(swigCPtr, AppTransferEvent.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void handleTransferProgressEventForCSharp(AppTransferProgressEvent arg0) {
    SolnoLioLibPINVOKE.ICSharpTransferEventHandler_handleTransferProgressEventForCSharp(swigCPtr, AppTransferProgressEvent.getCPtr(arg0));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public ICSharpTransferEventHandler() : this(SolnoLioLibPINVOKE.new_ICSharpTransferEventHandler(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // A method that is not overridden leaves its delegate null, and that null is what native code
    // receives for it.
    if (SwigDerivedClassHasMethod("handleTransferEventForCSharp", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateICSharpTransferEventHandler_0(SwigDirectorhandleTransferEventForCSharp);
    if (SwigDerivedClassHasMethod("handleTransferProgressEventForCSharp", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateICSharpTransferEventHandler_1(SwigDirectorhandleTransferProgressEventForCSharp);
    SolnoLioLibPINVOKE.ICSharpTransferEventHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName,
    System.Reflection.BindingFlags.Public |
    System.Reflection.BindingFlags.NonPublic |
    System.Reflection.BindingFlags.Instance,
    null, methodTypes, null);
    // For a type that does not override, DeclaringType is this class itself and IsSubclassOf is
    // false; a subclass overriding only the progress method gives false for the first check and
    // true for the second.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(ICSharpTransferEventHandler));
    return hasDerivedMethod;
  }

  private void SwigDirectorhandleTransferEventForCSharp(IntPtr arg0) {
    // Passing false means the event wrapper does not own the pointer, so disposing it never
    // deletes the native event.
    handleTransferEventForCSharp(new AppTransferEvent(arg0, false));
  }

  private void SwigDirectorhandleTransferProgressEventForCSharp(IntPtr arg0) {
    handleTransferProgressEventForCSharp(new AppTransferProgressEvent(arg0, false));
  }

  public delegate void SwigDelegateICSharpTransferEventHandler_0(IntPtr arg0);
  public delegate void SwigDelegateICSharpTransferEventHandler_1(IntPtr arg0);

  /// <summary>
  /// Held in fields so the delegates stay reachable as long as this object. The garbage collector
  /// does not track a delegate once it has been passed to native code.
  /// </summary>
  private SwigDelegateICSharpTransferEventHandler_0 swigDelegate0;
  private SwigDelegateICSharpTransferEventHandler_1 swigDelegate1;

  private static Type[] swigMethodTypes0 = new Type[] { typeof(AppTransferEvent) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(AppTransferProgressEvent) };
}

}
