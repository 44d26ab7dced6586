/*
 * Wraps a native transfer identifier. Constructors obtain a native pointer, and methods pass it to
 * SolnoLioLibPINVOKE, rethrowing any native exception left pending. Dispose or the finalizer
 * deletes the native object only when this wrapper owns it.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class TransferId : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; HandleRef keeps this wrapper
  /// alive during each interop call that uses it.
  /// </summary>
  internal TransferId(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TransferId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TransferId() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_TransferId(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TransferId(string arg0) : this(SolnoLioLibPINVOKE.new_TransferId__SWIG_0(arg0), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null arg0 reaches the native constructor as a zero pointer via getCPtr.
  /// </summary>
  public TransferId(TransferId arg0) : this(SolnoLioLibPINVOKE.new_TransferId__SWIG_1(TransferId.getCPtr(arg0)), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Equality is decided natively; a null rhs is passed as a zero pointer.
  /// </summary>
  public bool __eq__(TransferId rhs) {
    bool ret = SolnoLioLibPINVOKE.TransferId___eq__(swigCPtr, TransferId.getCPtr(rhs));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string toString() {
    string ret = SolnoLioLibPINVOKE.TransferId_toString(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
