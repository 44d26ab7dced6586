/*
 * Wraps a native message record. Static read-only properties expose named values held in native
 * code, and instance properties read and write the fields of one native message. to_json and
 * populate move data between the message and a native JSON value. Each accessor calls one native
 * function through SolnoLioLibPINVOKE and then rethrows any exception the native side left pending
 * in SolnoLioLibPINVOKE.SWIGPendingException. Only a wrapper created with cMemoryOwn true deletes
 * its native object, and Dispose zeroes the handle so repeated disposal does nothing.
 */
namespace SolnoLio {

using System;

public class message : IDisposable {
  /// <summary>
  /// Native pointer for this message; after Dispose it becomes a zero handle, and instance
  /// accessors then pass a null pointer to native code.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument; the public constructor passes true, while the internal
  /// constructor can take false so that Dispose leaves the native object alive.
  /// </summary>
  protected bool swigCMemOwn;

  internal message(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(message obj) {
    // Passing null yields a zero handle, so a missing message reaches native code as a null
    // pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~message() {
    // Runs only if Dispose was never called, since Dispose suppresses finalization.
    Dispose();
  }

  public virtual void Dispose() {
    // The lock stops Dispose and the finalizer, or two threads, from deleting the same native
    // object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          SolnoLioLibPINVOKE.delete_message(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Nothing is cached on the managed side, so every read of a static value crosses into native
  /// code again.
  /// </summary>
  public static string ORIGINATOR {
    get {
      string ret = SolnoLioLibPINVOKE.message_ORIGINATOR_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string MESSAGEID {
    get {
      string ret = SolnoLioLibPINVOKE.message_MESSAGEID_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string MESSAGE_TYPE {
    get {
      string ret = SolnoLioLibPINVOKE.message_MESSAGE_TYPE_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTEXT {
    get {
      string ret = SolnoLioLibPINVOKE.message_CONTEXT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CONTENT {
    get {
      string ret = SolnoLioLibPINVOKE.message_CONTENT_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string CURRENT_PART {
    get {
      string ret = SolnoLioLibPINVOKE.message_CURRENT_PART_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public static string TOTAL_PARTS {
    get {
      string ret = SolnoLioLibPINVOKE.message_TOTAL_PARTS_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read as an unsigned number, unlike the string values above.
  /// </summary>
  public static uint FIRST_PART_NUMBER {
    get {
      uint ret = SolnoLioLibPINVOKE.message_FIRST_PART_NUMBER_get();
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Instance properties read and write fields of the native message behind swigCPtr; a set changes
  /// the native object directly, so other wrappers over the same pointer see it.
  /// </summary>
  public uint currentpart {
    set {
      SolnoLioLibPINVOKE.message_currentpart_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = SolnoLioLibPINVOKE.message_currentpart_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Typed uint, so negative counts cannot be written from managed code; the getter reads back the
  /// native field.
  /// </summary>
  public uint totalparts {
    set {
      SolnoLioLibPINVOKE.message_totalparts_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = SolnoLioLibPINVOKE.message_totalparts_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// String setters hand the managed string to native code, and each getter call builds a new
  /// managed string from the native field.
  /// </summary>
  public string originator {
    set {
      SolnoLioLibPINVOKE.message_originator_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.message_originator_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string messageid {
    set {
      SolnoLioLibPINVOKE.message_messageid_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.message_messageid_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string type {
    set {
      SolnoLioLibPINVOKE.message_type_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.message_type_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string context {
    set {
      SolnoLioLibPINVOKE.message_context_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.message_context_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string content {
    set {
      SolnoLioLibPINVOKE.message_content_set(swigCPtr, value);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = SolnoLioLibPINVOKE.message_content_get(swigCPtr);
      if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native message and owns it, so Dispose on this wrapper deletes it.
  /// </summary>
  public message() : this(SolnoLioLibPINVOKE.new_message(), true) {
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SWIGTYPE_p_Json__Value to_json() {
    // The JSON wrapper is created with ownership true, so the caller must Dispose it to free the
    // native JSON value.
    SWIGTYPE_p_Json__Value ret = new SWIGTYPE_p_Json__Value(SolnoLioLibPINVOKE.message_to_json(swigCPtr), true);
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void populate(SWIGTYPE_p_Json__Value json) {
    // A null json argument reaches native code as a null pointer through getCPtr.
    SolnoLioLibPINVOKE.message_populate(swigCPtr, SWIGTYPE_p_Json__Value.getCPtr(json));
    if (SolnoLioLibPINVOKE.SWIGPendingException.Pending) throw SolnoLioLibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
