/*
 * Turns a status string into a SystemStatusFirer notify call. initEventMap links each known status
 * to a method name, and processSystemStatusEvent finds that public instance method by reflection
 * and invokes it with no arguments.
 */
using System;
using System.Collections;
using System.Reflection;

namespace SolnoLio
{
	public class SystemStatusInterpreter : ISystemStatusEventHandler
	{
		private SystemStatusFirer sysEvtFirer;
		private Hashtable statusEvtMap;
		/// <summary>
		/// Holds the most recently resolved method and is reassigned on every event.
		/// </summary>
		private MethodInfo statusEvtInvoker;
		
		public SystemStatusInterpreter(SystemStatusFirer sEvtFirer)
		{
			sysEvtFirer = sEvtFirer;
			initEventMap();
		}

		private void initEventMap()
		{
			statusEvtMap = new Hashtable();
			statusEvtMap.Add("paused",
			                 "notifySystemPausedEvt");
			statusEvtMap.Add("resumed",
			                 "notifySystemResumedEvt");
			statusEvtMap.Add("shut_down",
			                 "notifySystemShutDownEvt");
		}
		
		public override void handleSystemStatusEvent(SystemStatusEvent evt)
		{
			processSystemStatusEvent(evt);
		}
		
		protected void processSystemStatusEvent(SystemStatusEvent evt)
		{
			// Example: status "paused" resolves to notifySystemPausedEvt. For an unmapped status
			// the Hashtable returns null, so ToString throws and the exception reaches the caller.
			statusEvtInvoker = 
				sysEvtFirer.GetType().GetMethod(statusEvtMap[evt.getStatus()].ToString(), 
				                               BindingFlags.Instance | 
				                               BindingFlags.Public);
			statusEvtInvoker.Invoke(sysEvtFirer, null);
		}

		public void registerForStatusPaused(EventHandler evtHandler)
		{
			sysEvtFirer.systemPausedEvent += evtHandler;
		}

		public void registerForStatusResumed(EventHandler evtHandler)
		{
			sysEvtFirer.systemResumedEvent += evtHandler;
		}

		public void registerForStatusShutDown(EventHandler evtHandler)
		{
			sysEvtFirer.systemShutDownEvent += evtHandler;
		}
	}
}
