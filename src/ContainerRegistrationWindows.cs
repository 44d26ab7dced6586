/*
 * Wraps a native registration object behind a managed handle. The public constructor creates and
 * owns the native instance, and registerAll and unregister forward to it. Dispose or the finalizer
 * deletes the native instance at most once. After each native call, any exception the native side
 * recorded during that call is rethrown in C#.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class ContainerRegistrationWindows : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable while a native call
  /// that uses it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ContainerRegistrationWindows(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ContainerRegistrationWindows obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ContainerRegistrationWindows() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Cleared before the delete, so a second Dispose, or the finalizer after an explicit
          // Dispose, never deletes the same native object twice.
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_ContainerRegistrationWindows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ContainerRegistrationWindows() : this(SolnoLioLibPINVOKE.new_ContainerRegistrationWindows(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void registerAll() {
    SolnoLioLibPINVOKE.ContainerRegistrationWindows_registerAll(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void unregister() {
    SolnoLioLibPINVOKE.ContainerRegistrationWindows_unregister(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
