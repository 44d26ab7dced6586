/*
 * Exposes a native file-selection result with two fields, a string list and an outcome code, each
 * read and written straight through to native memory. Instances made by the public constructor own
 * their native object; Dispose deletes it once and zeroes the handle.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class FileSelectResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal FileSelectResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FileSelectResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FileSelectResult() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_FileSelectResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public StringVec fileList {
    set {
      SolnoLioLibPINVOKE.FileSelectResult_fileList_set(swigCPtr, StringVec.getCPtr(value));
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = SolnoLioLibPINVOKE.FileSelectResult_fileList_get(swigCPtr);
      // The list is wrapped without ownership, so disposing the returned StringVec never frees the
      // vector, which stays with this result; a zero pointer comes back as null.
      StringVec ret = (cPtr == IntPtr.Zero) ? null : new StringVec(cPtr, false);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Result dialogResult {
    set {
      // Stored as its underlying int, with FAILED as 0, OK as 1 and CANCELLED as 2.
      SolnoLioLibPINVOKE.FileSelectResult_dialogResult_set(swigCPtr, (int)value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The cast accepts any int, so a code outside the three listed ones yields an unnamed Result
      // value rather than an error.
      Result ret = (Result)SolnoLioLibPINVOKE.FileSelectResult_dialogResult_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public FileSelectResult() : this(SolnoLioLibPINVOKE.new_FileSelectResult(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public enum Result {
    FAILED,
    OK,
    CANCELLED
  }

}

}
