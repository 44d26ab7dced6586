/*
 * Wraps a native command message that carries an id, a UserCommandType, a payload string, a status
 * string and keyed string or bool values. Callers build one through a constructor, fill it with
 * the setters and read it back with the getters. Every call passes this wrapper's pointer to
 * SolnoLioLibPINVOKE and rethrows any native exception left pending. getPayloadMap hands back a
 * separately owned StringMap, while __assign__ returns a non-owning wrapper.
 */
namespace SolnoLio {

using System;
using System.Runtime.InteropServices;

public class UserCommandMessage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn is false for wrappers made by __assign__, so their Dispose never deletes the native
  /// message.
  /// </summary>
  internal UserCommandMessage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument to __assign__ reaches native code as a zero pointer through this.
  /// </summary>
  internal static HandleRef getCPtr(UserCommandMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UserCommandMessage() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: the first call deletes an owned message and zeroes the handle; later calls only
  /// suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_UserCommandMessage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public UserCommandMessage() : this(SolnoLioLibPINVOKE.new_UserCommandMessage__SWIG_0(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native message with the given type; the enum travels as its int value.
  /// </summary>
  public UserCommandMessage(UserCommandType type) : this(SolnoLioLibPINVOKE.new_UserCommandMessage__SWIG_1((int)type), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes this message and from to the native assignment; the returned wrapper is built with
  /// cMemoryOwn false, so disposing it never deletes the native object it points to.
  /// </summary>
  public UserCommandMessage __assign__(UserCommandMessage from) {
    UserCommandMessage ret = new UserCommandMessage(SolnoLioLibPINVOKE.UserCommandMessage___assign__(swigCPtr, UserCommandMessage.getCPtr(from)), false);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setId(string id) {
    SolnoLioLibPINVOKE.UserCommandMessage_setId(swigCPtr, id);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getId() {
    string ret = SolnoLioLibPINVOKE.UserCommandMessage_getId(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setUserCommandType(UserCommandType type) {
    SolnoLioLibPINVOKE.UserCommandMessage_setUserCommandType(swigCPtr, (int)type);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public UserCommandType getUserCommandType() {
    // The native int is cast to UserCommandType without range checking.
    UserCommandType ret = (UserCommandType)SolnoLioLibPINVOKE.UserCommandMessage_getUserCommandType(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name comes from the native side, not from the C# enum's ToString.
  /// </summary>
  public string getUserCmdTypeAsString() {
    string ret = SolnoLioLibPINVOKE.UserCommandMessage_getUserCmdTypeAsString(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setPayload(string payload) {
    SolnoLioLibPINVOKE.UserCommandMessage_setPayload(swigCPtr, payload);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getPayload() {
    string ret = SolnoLioLibPINVOKE.UserCommandMessage_getPayload(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setStatus(string status) {
    SolnoLioLibPINVOKE.UserCommandMessage_setStatus(swigCPtr, status);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getStatus() {
    string ret = SolnoLioLibPINVOKE.UserCommandMessage_getStatus(swigCPtr);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the map's handle from StringMap.getCPtr is passed; nothing here changes that StringMap's
  /// ownership, so its lifetime stays with the caller's wrapper.
  /// </summary>
  public void setPayloadMap(StringMap map) {
    SolnoLioLibPINVOKE.UserCommandMessage_setPayloadMap(swigCPtr, StringMap.getCPtr(map));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public StringMap getPayloadMap() {
    // Each call builds a new StringMap with cMemoryOwn true, so that wrapper takes ownership of
    // the returned pointer.
    StringMap ret = new StringMap(SolnoLioLibPINVOKE.UserCommandMessage_getPayloadMap(swigCPtr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters return nothing; a native failure surfaces only as the exception rethrown after the
  /// call.
  /// </summary>
  public void setValue(string key, string value) {
    SolnoLioLibPINVOKE.UserCommandMessage_setValue(swigCPtr, key, value);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public string getValue(string key) {
    string ret = SolnoLioLibPINVOKE.UserCommandMessage_getValue(swigCPtr, key);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setBoolValue(string key, bool value) {
    SolnoLioLibPINVOKE.UserCommandMessage_setBoolValue(swigCPtr, key, value);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native bool for key; what comes back for a missing key is decided on the native
  /// side.
  /// </summary>
  public bool getBoolValue(string key) {
    bool ret = SolnoLioLibPINVOKE.UserCommandMessage_getBoolValue(swigCPtr, key);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
