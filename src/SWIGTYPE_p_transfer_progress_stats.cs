/*
 * Opaque holder of a native pointer, created with it and handed back via getCPtr; with no
 * ownership flag and no Dispose, the native memory is never released here.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_transfer_progress_stats {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_transfer_progress_stats(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_transfer_progress_stats() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_transfer_progress_stats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
