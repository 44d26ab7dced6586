namespace SolnoLio
{
    /// <summary>
    /// Holds the firer, interpreter and notifier together; it does no wiring of its own.
    /// </summary>
    public class ApiEventController
    {
        public ApiEventFirer _evtFirer;
        public ApiEventInterpreter _evtInterp;
        public EventNotifierWinCS _notifier;

        public ApiEventController(ApiEventFirer evtFirer, ApiEventInterpreter evtInterp, EventNotifierWinCS evtNotifier)
        {
            _evtFirer = evtFirer;
            _evtInterp = evtInterp;
            // The notifier may be null if it was not created before this constructor ran.
            _notifier = evtNotifier;
        }
    }

}
