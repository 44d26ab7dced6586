/*
 * Declares shared value types with no behaviour: enums naming dialog kinds, transfer and
 * application states, user command kinds, operation results, transfer event kinds and taskbar
 * sides. It also declares two plain structs, one holding four rectangle edges and one bundling
 * five event-handling objects.
 */
using System.Net.NetworkInformation;

using Newtonsoft.Json;

namespace SolnoLio
{
    /// <summary>
    /// The first member has value 0, so an unassigned DialogType field reads as UNDEFINED.
    /// </summary>
    public enum DialogType
    {
        UNDEFINED,

        MULTISELECT,

        FOLDER_SELECT
        
    }

    /// <summary>
    /// Because this is a struct, assigning it copies all five references, and setting a field on
    /// the copy leaves the original unchanged.
    /// </summary>
    public struct EventHandlerContainer
    {
        public SessionEventInterpreter      _sessInterp;
        public TransferEventInterpreter     _tranInterp;
        public SystemStatusInterpreter      _sysStatusInterp;
        public ApiEventController           _apiEvtController;
        public EventNotifierWinCS           _notifier;
    }

    /// <summary>
    /// Values follow declaration order from 0, IDLE being 0 and PAUSED 13, so inserting a member
    /// renumbers every later one.
    /// </summary>
    public enum TransferState
    {
        IDLE,
        STARTED,
        CONNECTING,
        CONNECTED,
        QUEUED,
        TRANSFERRING,
        DISCONNECTING,
        DISCONNECTED,
        FAILURE,
        CANCELLING,
        FAILED,
        CANCELLED,
        COMPLETED,
        PAUSED
    }

    /// <summary>
    /// The default value is TASK_DONE (0), not UNDEFINED_USER_COMMAND_TYPE, which sits at 65.
    /// </summary>
    public enum UserCommandType
    {
        TASK_DONE,
        APP_STATE_CHANGED,
        FILE_INJECTION_WARNING,
        FOLDER_INJECTION_WARNING,
        RELATIVE_PATH_WARNING,
        FILE_SELECTION_RESULT,
        FOLDER_SELECTION_RESULT,
        SHOW_INSTALL_ALERT,
        SHOW_INSTALL_PROMPT,
        QUIT,
        DEBUG_MODE,
        CLEAR_LOGS,
        SAVE_LOGS,
        MAINTENANCE_SHUTDOWN,
        TRANSFER_COMPLETED,
        ACTIVE_TRANSFER_ADDED,
        ACTIVE_TRANSFER_REMOVED,

        NETWORK_IP_CHANGED,

        NETWORK_CONNECTIVITY_CHANGED,

        REQUEST_APP_UPGRADE,

        CHECK_FOR_UPDATE_REQUEST,

        CHECK_FOR_UPDATE,

        GUI_SHOW_INSTALL_PROMPT,

        GUI_CHECK_FOR_UPDATE,

        NEW_MANIFEST,

        UPDATE_APP_ERROR,

        ALL_TRANSFERS_COMPLETED,

        NO_DEST_DIRS_WARNING,

        SESSION_TIMEOUT,
        SUBSCRIPTION_VALID,
        SUBSCRIPTION_INVALID,

        AUTO_DELIVERY_TRANSFER_COMPLETED,

        AUTO_DELIVERY_MONITOR_DONE,

        AUTO_DELIVERY_FOLDER_SELECT,

        AUTO_DELIVERY_PROGRESS_EVENT,

        AUTO_DELIVERY_TERMINATE,

        AUTO_DELIVERY_POST_TRANS_EVENT,

        AUTO_DELIVERY_CONFIGURED,

        AUTO_DELIVERY_NOT_CONFIGURED,

        GUI_UPDATE_AUTO_DELIVERY_PROGRESS,

        GUI_UPDATE_AUTO_DELIVERY,

        GUI_HIDE_AUTO_DELIVERY,
        CONTROL_CHANNEL_CONFIGURED,
        UNDEFINED_USER_COMMAND_TYPE,
        GUI_LEARN_MORE_CLICK_EVENT,
        GUI_TRAY_CHECK_FOR_UPDATE_EVENT
    }

    /// <summary>
    /// An unassigned OpResult reads as SUCCESS, since SUCCESS is 0.
    /// </summary>
    public enum OpResult
    {
        SUCCESS,
        FAILURE
    }

    /// <summary>
    /// Width is right minus left: left 10 and right 110 give 100.
    /// </summary>
    internal struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
    
    /// <summary>
    /// An unassigned State reads as INITIALIZING.
    /// </summary>
    public enum State
    {
        INITIALIZING,
        PAUSING,
        PAUSED,
        RESUMING,
        RESUMED,
        ACTIVE
    }

    public enum TransferEventType
    {
        PRE_TRANSFER_EVENT,
        TRANSFER_QUEUED,
        PRE_FILE_EVENT,
        TRANSFER_CANCELLED_EVENT,
        BANDWIDTH_THROTTLE_EVENT,
        RESTART_EVENT,
        POST_TRANSFER_EVENT
    }

    public enum TaskbarLocation
    {
        Top, Bottom, Left, Right
    }
}
