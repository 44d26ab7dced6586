/*
 * Wraps a native transfer event that extends AppTransferEventIdentifier and carries an unsigned
 * code plus a set of string details about one transfer. Every accessor forwards to a native getter
 * or setter with this object's pointer, then rethrows any pending native exception. Apart from the
 * code, all details are passed and returned as strings, so parsing numbers is left to callers.
 * Ownership lives in the inherited swigCMemOwn flag, and Dispose releases the native object before
 * handing off to the base class.
 */
namespace SolnoLio {
using System;
using System.Runtime.InteropServices;

public class AppTransferEvent : AppTransferEventIdentifier {
  /// <summary>
  /// Pointer typed as the derived native class, kept apart from the upcast pointer handed to the
  /// base constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is given the pointer returned by AppTransferEvent_SWIGUpcast, which may differ from
  /// cPtr. The base also receives the ownership flag that Dispose later reads as swigCMemOwn.
  /// </summary>
  internal AppTransferEvent(IntPtr cPtr, bool cMemoryOwn) : base(SolnoLioLibPINVOKE.AppTransferEvent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AppTransferEvent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AppTransferEvent() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object through the derived delete call and clears swigCMemOwn first, so the
  /// flag is already false when base.Dispose runs. The lock and the zeroed handle make repeated
  /// calls do nothing here.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_AppTransferEvent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// The category enum crosses to native code as its int value; the new native object is owned by
  /// this wrapper.
  /// </summary>
  public AppTransferEvent(TransferId arg0, AppTransferEventIdentifier.EventCategory arg1) : this(SolnoLioLibPINVOKE.new_AppTransferEvent__SWIG_0(TransferId.getCPtr(arg0), (int)arg1), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from arg0's native object and owns it; a null arg0 passes a zero
  /// pointer.
  /// </summary>
  public AppTransferEvent(AppTransferEvent arg0) : this(SolnoLioLibPINVOKE.new_AppTransferEvent__SWIG_1(AppTransferEvent.getCPtr(arg0)), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointer returned by the native assignment with ownership false, so disposing the
  /// returned wrapper never deletes that native object; this wrapper keeps ownership of its own.
  /// </summary>
  public AppTransferEvent __assign__(AppTransferEvent arg0) {
    AppTransferEvent ret = new AppTransferEvent(SolnoLioLibPINVOKE.AppTransferEvent___assign__(swigCPtr, AppTransferEvent.getCPtr(arg0)), false);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getCodeMessage() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getCodeMessage(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The code is an unsigned 32-bit value. setCode and setCodeMessage are separate native calls, so
  /// a caller updating both must call both.
  /// </summary>
  public uint getCode() {
    uint ret = SolnoLioLibPINVOKE.AppTransferEvent_getCode(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCode(uint code) {
    SolnoLioLibPINVOKE.AppTransferEvent_setCode(swigCPtr, code);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setCodeMessage(string codeMsg) {
    SolnoLioLibPINVOKE.AppTransferEvent_setCodeMessage(swigCPtr, codeMsg);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setErrorPropertyName(string errPropertyName) {
    SolnoLioLibPINVOKE.AppTransferEvent_setErrorPropertyName(swigCPtr, errPropertyName);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getErrorPropertyName() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getErrorPropertyName(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getStatus() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getStatus(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Bytes transferred come back as a string, so a caller that needs arithmetic must parse it and
  /// handle text that is not a number.
  /// </summary>
  public string getBytesTransferred() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getBytesTransferred(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getDestination() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getDestination(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getLogFile() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getLogFile(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getManifestPath() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getManifestPath(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each setter passes the managed string to native code and then checks for a pending exception,
  /// which surfaces a native failure as a managed throw on this call.
  /// </summary>
  public void setStatus(string status) {
    SolnoLioLibPINVOKE.AppTransferEvent_setStatus(swigCPtr, status);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setBytesTransferred(string bytesTransferred) {
    SolnoLioLibPINVOKE.AppTransferEvent_setBytesTransferred(swigCPtr, bytesTransferred);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDestination(string destination) {
    SolnoLioLibPINVOKE.AppTransferEvent_setDestination(swigCPtr, destination);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setLogFile(string logFile) {
    SolnoLioLibPINVOKE.AppTransferEvent_setLogFile(swigCPtr, logFile);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setManifestPath(string filePath) {
    SolnoLioLibPINVOKE.AppTransferEvent_setManifestPath(swigCPtr, filePath);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retry counts are strings too, so comparing currentRetry with maxRetries needs parsing; string
  /// order puts "10" before "9".
  /// </summary>
  public string getCurrentRetry() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getCurrentRetry(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string getMaxRetries() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getMaxRetries(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setCurrentRetry(string currentRetry) {
    SolnoLioLibPINVOKE.AppTransferEvent_setCurrentRetry(swigCPtr, currentRetry);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setMaxRetries(string maxRetries) {
    SolnoLioLibPINVOKE.AppTransferEvent_setMaxRetries(swigCPtr, maxRetries);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The ETA is likewise a string, in whatever format the native side stores.
  /// </summary>
  public string getEtaTime() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getEtaTime(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setEtaTime(string etaTime) {
    SolnoLioLibPINVOKE.AppTransferEvent_setEtaTime(swigCPtr, etaTime);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getConnectedServer() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getConnectedServer(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setConnectedServer(string server) {
    SolnoLioLibPINVOKE.AppTransferEvent_setConnectedServer(swigCPtr, server);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getUsedRelay() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getUsedRelay(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUsedRelay(string relay) {
    SolnoLioLibPINVOKE.AppTransferEvent_setUsedRelay(swigCPtr, relay);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getTransferType() {
    string ret = SolnoLioLibPINVOKE.AppTransferEvent_getTransferType(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transfer type is stored as free text; this wrapper accepts any string and leaves checking to
  /// native code.
  /// </summary>
  public void setTransferType(string type) {
    SolnoLioLibPINVOKE.AppTransferEvent_setTransferType(swigCPtr, type);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
