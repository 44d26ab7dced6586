/*
 * Wraps a second native logger that takes one string at construction. It offers five
 * level-specific log calls, a debug-mode query and the log path. Each call forwards to the native
 * object and then rethrows any exception the native side recorded. The public constructor owns the
 * native object, which Dispose deletes at most once; the finalizer calls the same Dispose.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class LogDelegateWindows : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, the wrapper only references the native object and Dispose leaves it in place.
  /// </summary>
  protected bool swigCMemOwn;

  internal LogDelegateWindows(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogDelegateWindows obj) {
    // A null wrapper maps to a zero pointer, so native code sees null rather than a dereference
    // failing in C#.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogDelegateWindows() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Zero means already disposed; the lock keeps a finalizer and an explicit Dispose from both
      // passing this check at once.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_LogDelegateWindows(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public LogDelegateWindows(string arg0) : this(SolnoLioLibPINVOKE.new_LogDelegateWindows(arg0), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void startLog() {
    SolnoLioLibPINVOKE.LogDelegateWindows_startLog(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void logDebug(string arg0) {
    SolnoLioLibPINVOKE.LogDelegateWindows_logDebug(swigCPtr, arg0);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void logInfo(string arg0) {
    SolnoLioLibPINVOKE.LogDelegateWindows_logInfo(swigCPtr, arg0);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void logWarning(string arg0) {
    SolnoLioLibPINVOKE.LogDelegateWindows_logWarning(swigCPtr, arg0);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void logError(string arg0) {
    SolnoLioLibPINVOKE.LogDelegateWindows_logError(swigCPtr, arg0);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void logTrace(string arg0) {
    SolnoLioLibPINVOKE.LogDelegateWindows_logTrace(swigCPtr, arg0);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isDebugModeEnabled() {
    // The bool result is marshaled straight back, and the exception check still runs before it is
    // returned.
    bool ret = SolnoLioLibPINVOKE.LogDelegateWindows_isDebugModeEnabled(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getLogPath() {
    string ret = SolnoLioLibPINVOKE.LogDelegateWindows_getLogPath(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
