/*
 * Wraps a native process module that has a name and four calls: initialize, start, stop and
 * cleanup. Each call is forwarded straight to native code, with any pending native exception
 * rethrown afterwards. Only the internal constructor exists, so instances come from elsewhere in
 * the library. Whether Dispose deletes the native module depends on the ownership flag given
 * there.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class IProcessModule : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IProcessModule(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IProcessModule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IProcessModule() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means the wrapper is already disposed, so repeated calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_IProcessModule(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// These methods are virtual, but no callback is connected to native code here, so an override
  /// only changes calls made through C#.
  /// </summary>
  public virtual string getModuleName() {
    string ret = SolnoLioLibPINVOKE.IProcessModule_getModuleName(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void initialize() {
    SolnoLioLibPINVOKE.IProcessModule_initialize(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void start() {
    SolnoLioLibPINVOKE.IProcessModule_start(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void stop() {
    SolnoLioLibPINVOKE.IProcessModule_stop(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void cleanup() {
    SolnoLioLibPINVOKE.IProcessModule_cleanup(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
