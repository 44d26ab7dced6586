/*
 * Wraps a native string-to-string map, giving its size and enumerating its pairs; each read is a
 * native call followed by a check that rethrows any native error.
 */
namespace SolnoLio {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// A native map of string keys to string values. Enumeration takes a snapshot of the keys.
/// </summary>
public class StringMap : IDisposable, IEnumerable<KeyValuePair<string, string>> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal StringMap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StringMap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StringMap() {
    Dispose();
  }

  /// <summary>
  /// Runs from the finalizer as well as from user code; the zeroed handle makes a second call skip
  /// the delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_StringMap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int Count {
    get {
      int ret = (int)SolnoLioLibPINVOKE.StringMap_size(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public IEnumerator<KeyValuePair<string, string>> GetEnumerator() {
    // This iterator body runs on the first MoveNext, not when GetEnumerator is called, so the key
    // list is taken at that point.
    string[] keys = SolnoLioLibPINVOKE.StringMap_keys(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    foreach (string key in keys) {
      // Each value is read when the enumeration reaches its key, so a value changed after the key
      // snapshot shows its new content.
      string value = SolnoLioLibPINVOKE.StringMap_getitem(swigCPtr, key);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      yield return new KeyValuePair<string, string>(key, value);
    }
  }

  /// <summary>
  /// The non-generic form returns the same lazy enumerator.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

}

}
