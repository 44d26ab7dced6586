/*
 * Sits between the base API handler and the controller: each incoming GUI event goes to every
 * registered handler together with a callback bound to sendResponse.
 */
namespace SolnoLio
{
	public partial class ApiEventInterpreter : ApiEventHandler
	{

		public delegate void ApiEventCallback(SessionMessage evt);
		public delegate void ApiEventGuiHandler(SessionMessage evt, ApiEventCallback cb);
		
		private ApiEventGuiHandler _eventController = null;
		
		public ApiEventInterpreter()
		{
		}
		
		public override void handleApiGuiEvent(SessionMessage evt)
		{
			// With no handler registered, the event is dropped and no response is sent.
			if (_eventController != null)
			{
				_eventController(evt, new ApiEventCallback(sendResponse));
			}
		}

		public void registerForApiEvents(ApiEventGuiHandler evtHandler)
		{
			_eventController += evtHandler;
		}

		public override void sendResponse(SessionMessage evt)
		{
			base.sendResponse(evt);
		}
	}
}
