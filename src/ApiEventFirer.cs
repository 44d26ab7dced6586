/*
 * Holds the six UI events the controller fires, with one notify method for each. A notify method
 * raises its event only when a handler is attached. It passes the SessionMessage as the sender
 * with empty EventArgs, so handlers must cast sender to read the message.
 */
using System;

namespace SolnoLio
{
	public partial class ApiEventFirer 
	{
		public event EventHandler _showFilePickerEvent = null;
		public event EventHandler _showFolderPickerEvent = null;
		public event EventHandler _openFolderEvent = null;
		public event EventHandler _showFileSelectBubbleEvent = null;
		public event EventHandler _showDragBubbleEvent = null;
		public event EventHandler _hideAllEvent = null;

  		public ApiEventFirer()
		{
		}

		/// <summary>
		/// Virtual, like each notify method here, so a subclass can replace how the event is
		/// raised.
		/// </summary>
		public virtual void notifyShowFilePickerEvent(SessionMessage msg)
		{
			if (_showFilePickerEvent != null)
			{
				_showFilePickerEvent(msg, new EventArgs());
			}
		}

		public virtual void notifyShowFolderPickerEvent(SessionMessage msg)
		{
			if (_showFolderPickerEvent != null)
			{
				_showFolderPickerEvent(msg, new EventArgs());
			}
		}

		public virtual void notifyOpenFolderEvent(SessionMessage msg)
		{
			if (_openFolderEvent != null)
			{
				_openFolderEvent(msg, new EventArgs());
			}
		}

		public virtual void notifyShowFileSelectBubbleEvent(SessionMessage msg)
		{
			if (_showFileSelectBubbleEvent != null)
			{
				_showFileSelectBubbleEvent(msg, new EventArgs());
			}
		}

		public virtual void notifyShowDragBubbleEvent(SessionMessage msg)
		{
			if (_showDragBubbleEvent != null)
			{
				_showDragBubbleEvent(msg, new EventArgs());
			}
		}

		public virtual void notifyHideAllEvent(SessionMessage msg)
		{
			if (_hideAllEvent != null)
			{
				_hideAllEvent(msg, new EventArgs());
			}
		}
	}
}
