/*
 * Turns connection-status and injection-dialog-status events from the process controller into log
 * lines. Each known status is logged as info, and any other value is logged as an error together
 * with the status, so new statuses show up in the log.
 */
using System.Linq;
using System.Net.NetworkInformation;

using Bramevo.ProcessController.ClientCS;


namespace SolnoLio
{
	public partial class ApiEventInterpreter : IApiEventHandler
	{
		/// <summary>
		/// One logger named for this class is shared by both callbacks.
		/// </summary>
		private readonly LogDelegateWindows _log = new LogDelegateWindows("ApiEventInterpreter");

		public void fireApiConnectionStatusChangedEvent(ApiConnectionStatusEvent evt)
		{
			switch (evt.getStatus())
			{
				case ApiConnectionStatus.RECONNECTING:
					_log.logInfo("fireApiEventHandler: disconnected from ProcessController, attempting to reconnect....");
					break;
				case ApiConnectionStatus.RECONNECTED:
					_log.logInfo("fireApiEventHandler: successfully reconnected to ProcessController");
					break;
				case ApiConnectionStatus.FAILED:
					_log.logInfo("fireApiEventHandler: reconnect to ProcessController failed. Exiting....");
					break;
				// Reached for any connection status other than the three above; the status value
				// is appended to the message.
				default:
					_log.logError("fireApiEventHandler: received unhandled ApiConnectionStatus = " + evt.getStatus());
					break;
			}
		}
		public void fireInjectDialogStatusEvent(InjectDialogStatusEvent evt)
		{
			switch (evt.getStatus())
			{
				case InjectDialogStatus.IN_PROGRESS:
					_log.logInfo("Injection dialog in progress");
					break;
				case InjectDialogStatus.NONE_DETECTED:
					_log.logInfo("No injection dialog detected");
					break;
				// Every injection dialog status except the two above ends up here and is logged as
				// an error.
				default:
					_log.logError("fireInjectDialogStatusEvent: received unhandled InjectionDialogStatus = " + evt.getStatus());
					break;
			}
		}
	}
}
