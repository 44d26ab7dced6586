/*
 * Raises session start and end events carrying the session ID; with no subscribers a notify call
 * does nothing.
 */
namespace SolnoLio
{
	public class SessionEventFirer 
	{
  		public delegate void SessionEventHandler(string sessionID);
 
  		public event SessionEventHandler sessionStartEvent = null;
  		public event SessionEventHandler sessionEndEvent = null;
  
		public SessionEventFirer()
		{
		}
		
		public virtual void notifySessionStartEvt(string sessionID)
		{
			if (sessionStartEvent != null)
			{
				sessionStartEvent(sessionID);
			}
		}
		
		public virtual void notifySessionEndEvt(string sessionID)
		{
			if (sessionEndEvent != null)
			{
				sessionEndEvent(sessionID);
			}
		}
	}
}
