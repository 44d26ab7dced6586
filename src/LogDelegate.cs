/*
 * Wraps a native logger created for a named application. The constructor creates and owns the
 * native object, and startLog, updateLogLevel and the two getters forward to it. Any native
 * exception recorded during a call is rethrown in C# afterwards. Level names and the pattern
 * travel as strings, and paths as opaque FilePath wrappers.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class LogDelegate : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogDelegate(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LogDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogDelegate() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_LogDelegate(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public LogDelegate(string appName) : this(SolnoLioLibPINVOKE.new_LogDelegate(appName), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual but not connected to any native callback, so an override only affects callers in C#; a
  /// null path reaches native code as a zero pointer.
  /// </summary>
  public virtual void startLog(SWIGTYPE_p_fileops__FilePath baseLogPath, SWIGTYPE_p_fileops__FilePath logPath, string pattern) {
    SolnoLioLibPINVOKE.LogDelegate_startLog(swigCPtr, SWIGTYPE_p_fileops__FilePath.getCPtr(baseLogPath), SWIGTYPE_p_fileops__FilePath.getCPtr(logPath), pattern);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updateLogLevel(string logLevelName) {
    SolnoLioLibPINVOKE.LogDelegate_updateLogLevel(swigCPtr, logLevelName);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getLogLevelName() {
    // Returned as a managed string, so it stays usable after this object is disposed.
    string ret = SolnoLioLibPINVOKE.LogDelegate_getLogLevelName(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_fileops__FilePath getFlagFile() {
    // The returned path wrapper owns its native object and deletes it when disposed.
    SWIGTYPE_p_fileops__FilePath ret = new SWIGTYPE_p_fileops__FilePath(SolnoLioLibPINVOKE.LogDelegate_getFlagFile(swigCPtr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
