/*
 * Wraps a native formatter object behind a managed handle and forwards each call to native
 * functions in SolnoLioLibPINVOKE. The ownership flag set by the constructors decides whether
 * Dispose or the finalizer deletes the native object. Every forwarding method calls native code
 * first and then checks SolnoLioLibPINVOKE.SWIGPendingException. If the native side recorded an
 * exception, it is rethrown, so native errors surface as managed exceptions on the calling thread.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class MessageFormatterWin : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable for the
  /// length of each native call that receives it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; it is cleared before deletion in
  /// Dispose, so a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal MessageFormatterWin(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(MessageFormatterWin obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // caller getting a NullReferenceException.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MessageFormatterWin() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Once the handle has been zeroed below, later calls, including the finalizer's, skip all
      // native work.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_MessageFormatterWin(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SessionMessage createResponseMsg(SessionMessage msg, string bodyStr) {
    // The returned SessionMessage is built with ownership true, so the caller owns the new native
    // message and should Dispose it.
    SessionMessage ret = new SessionMessage(SolnoLioLibPINVOKE.MessageFormatterWin_createResponseMsg(swigCPtr, SessionMessage.getCPtr(msg), bodyStr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SessionMessage formatFileListRespMsg(SessionMessage msg, FileSelectResult fileSelectResult) {
    SessionMessage ret = new SessionMessage(SolnoLioLibPINVOKE.MessageFormatterWin_formatFileListRespMsg(swigCPtr, SessionMessage.getCPtr(msg), FileSelectResult.getCPtr(fileSelectResult)), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SessionMessage formatDestFolderRespMsg(SessionMessage msg, FileSelectResult fileSelectResult) {
    SessionMessage ret = new SessionMessage(SolnoLioLibPINVOKE.MessageFormatterWin_formatDestFolderRespMsg(swigCPtr, SessionMessage.getCPtr(msg), FileSelectResult.getCPtr(fileSelectResult)), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string formatGenericContent(string status, string errMsg) {
    string ret = SolnoLioLibPINVOKE.MessageFormatterWin_formatGenericContent(swigCPtr, status, errMsg);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SessionMessage formatAutoDeliveryFolderRespMsg(SessionMessage msg, FileSelectResult fileSelectResult, bool hasPermission) {
    SessionMessage ret = new SessionMessage(SolnoLioLibPINVOKE.MessageFormatterWin_formatAutoDeliveryFolderRespMsg(swigCPtr, SessionMessage.getCPtr(msg), FileSelectResult.getCPtr(fileSelectResult), hasPermission), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native formatter and takes ownership of it.
  /// </summary>
  public MessageFormatterWin() : this(SolnoLioLibPINVOKE.new_MessageFormatterWin(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
