/*
 * Wraps a native vector of strings with indexed reads, a count, appending and copying to a managed
 * array; a native error during any call is rethrown after it.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of strings.
/// </summary>
public class StringVec : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Only an owning wrapper deletes the native vector; the public constructor sets this, while
  /// wrappers built from existing pointers take the flag they are given.
  /// </summary>
  protected bool swigCMemOwn;

  internal StringVec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringVec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringVec() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_StringVec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only: elements can be appended with Add but not replaced.
  /// </summary>
  public string this[int index]  {
    get {
      string ret = SolnoLioLibPINVOKE.StringVec_getitem(swigCPtr, index);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public int Count {
    get {
      int ret = SolnoLioLibPINVOKE.StringVec_size(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public string[] ToArray() {
    // Count is read once, then one native call per element fills the array; for 3 elements that
    // makes 4 native calls.
    string[] array = new string[this.Count];
    for (int i = 0; i < array.Length; i++)
      array[i] = this[i];
    return array;
  }

  public void Add(string x) {
    SolnoLioLibPINVOKE.StringVec_Add(swigCPtr, x);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates a new native vector owned by this wrapper.
  /// </summary>
  public StringVec() : this(SolnoLioLibPINVOKE.new_StringVec(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
