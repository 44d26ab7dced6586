// Stand-ins for the core connection's api status types, which can't be had here: the state of
// the link to the core's api and of the core's injection prompt, delivered by CoreLink.

namespace Bramevo.ProcessController.ClientCS
{
    public enum ApiConnectionStatus
    {
        RECONNECTING,
        RECONNECTED,
        FAILED
    }

    public enum InjectDialogStatus
    {
        IN_PROGRESS,
        NONE_DETECTED
    }

    public class ApiConnectionStatusEvent
    {
        private readonly ApiConnectionStatus _status;

        public ApiConnectionStatusEvent(ApiConnectionStatus status)
        {
            _status = status;
        }

        public ApiConnectionStatus getStatus()
        {
            return _status;
        }
    }

    public class InjectDialogStatusEvent
    {
        private readonly InjectDialogStatus _status;

        public InjectDialogStatusEvent(InjectDialogStatus status)
        {
            _status = status;
        }

        public InjectDialogStatus getStatus()
        {
            return _status;
        }
    }

    public interface IApiEventHandler
    {
        void fireApiConnectionStatusChangedEvent(ApiConnectionStatusEvent evt);

        void fireInjectDialogStatusEvent(InjectDialogStatusEvent evt);
    }
}
