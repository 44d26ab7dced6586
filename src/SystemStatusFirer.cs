/*
 * Raises paused, resumed and shut-down events with itself as sender. SystemStatusInterpreter calls
 * these notify methods by name through reflection, so renaming them breaks its lookup.
 */
using System;

namespace SolnoLio
{
	public class SystemStatusFirer 
	{
		public event EventHandler systemPausedEvent = null;
		public event EventHandler systemResumedEvent = null;
		public event EventHandler systemShutDownEvent = null;
	
		
		public SystemStatusFirer()
		{
		}
		
		public virtual void notifySystemPausedEvt()
		{
			if (systemPausedEvent != null)
			{
				systemPausedEvent(this, new EventArgs());
			}
		}
		
		public virtual void notifySystemResumedEvt()
		{	
			if (systemResumedEvent != null)
			{
				systemResumedEvent(this, new EventArgs());
			}
		}
	
		public virtual void notifySystemShutDownEvt()
		{	
			if (systemShutDownEvent != null)
			{
				systemShutDownEvent(this, new EventArgs());
			}
		}
	}
}
