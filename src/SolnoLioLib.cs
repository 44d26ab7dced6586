/*
 * Exposes named string constants whose values come from native code, each read once through a
 * matching getter on SolnoLioLibPINVOKE when the class's static fields are first initialized.
 */
namespace SolnoLio {

public class SolnoLioLib {

  /// <summary>
  /// Static field initializers run in declaration order on first use of the class; if any getter
  /// throws, the type raises TypeInitializationException and stays unusable for the rest of the
  /// process.
  /// </summary>
  public static readonly string SOURCE_CHARS = SolnoLioLibPINVOKE.SOURCE_CHARS_get();

  public static readonly string WAIT_TIME_ESTIMATE_CHARS = SolnoLioLibPINVOKE.WAIT_TIME_ESTIMATE_CHARS_get();

  public static readonly string BANDWIDTH_THROTTLE_CHARS = SolnoLioLibPINVOKE.BANDWIDTH_THROTTLE_CHARS_get();

  public static readonly string LOCAL_CHARS = SolnoLioLibPINVOKE.LOCAL_CHARS_get();

  public static readonly string REMOTE_CHARS = SolnoLioLibPINVOKE.REMOTE_CHARS_get();

  public static readonly string RESTART_COUNT_CHARS = SolnoLioLibPINVOKE.RESTART_COUNT_CHARS_get();

  public static readonly string RESTART_MAX_COUNT_CHARS = SolnoLioLibPINVOKE.RESTART_MAX_COUNT_CHARS_get();

  /// <summary>
  /// Being readonly, each field keeps the value its getter returned at initialization; later native
  /// changes are not reflected.
  /// </summary>
  public static readonly string POST_STATUS_CHARS = SolnoLioLibPINVOKE.POST_STATUS_CHARS_get();

  public static readonly string POST_TRANSFERRED_BYTES_CHARS = SolnoLioLibPINVOKE.POST_TRANSFERRED_BYTES_CHARS_get();

  public static readonly string POST_TRANSFERRED_DESTINATION_CHARS = SolnoLioLibPINVOKE.POST_TRANSFERRED_DESTINATION_CHARS_get();

  public static readonly string POST_STATUS_FAILURE_CHARS = SolnoLioLibPINVOKE.POST_STATUS_FAILURE_CHARS_get();

  public static readonly string POST_STATUS_SUCCESS_CHARS = SolnoLioLibPINVOKE.POST_STATUS_SUCCESS_CHARS_get();

  public static readonly string POST_STATUS_CANCELLED_CHARS = SolnoLioLibPINVOKE.POST_STATUS_CANCELLED_CHARS_get();

  public static readonly string CONNECTED_SERVER_CHARS = SolnoLioLibPINVOKE.CONNECTED_SERVER_CHARS_get();

  public static readonly string USED_RELAY_CHARS = SolnoLioLibPINVOKE.USED_RELAY_CHARS_get();
}

}
