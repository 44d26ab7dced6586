/*
 * Holds a native pointer as an opaque handle for passing back into native calls; it never frees
 * what it points to.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Json__Value {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Json__Value(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Json__Value() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_Json__Value obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
