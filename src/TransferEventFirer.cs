/*
 * Raises transfer lifecycle events. The start, fail, cancel and complete notify methods and
 * notifyNoHandler share one (tID, totalBytesTransferred) parameter list. Only the complete event
 * passes the byte count on, while the others forward just the ID. File and progress notifications
 * have their own parameter shapes.
 */
namespace SolnoLio
{
	public class TransferEventFirer 
	{
  		public delegate void TransferEventHandler(string tID);

 		public delegate void TransferCompleteEventHandler(string tID,
                                                  		  string bytesTransferred);

  		public delegate void TransferFileEventHandler(string fileName,
                                                string transferID);

  		public delegate void TransferProgressEventHandler(AppTransferProgressEvent evt);
 
   		public event TransferEventHandler TransferStartEvent = null;
  		public event TransferEventHandler TransferFailEvent = null;
  		public event TransferEventHandler TransferCancelEvent = null;
  		public event TransferCompleteEventHandler TransferCompleteEvent = null;
  		public event TransferFileEventHandler TransferFileEvent = null;
  		public event TransferProgressEventHandler TransferProgressEvent = null;

		public TransferEventFirer()
		{
		}

		/// <summary>
		/// Takes the shared parameters and ignores them; it raises no event.
		/// </summary>
		public virtual void notifyNoHandler(
			string tID, string totalBytesTransferred)
		{
		}

		public virtual void notifyTransferStartEvt(
			string tID, string totalBytesTransferred)
		{
			if (TransferStartEvent != null)
			{
				TransferStartEvent(tID);
			}
		}
		
		public virtual void notifyTransferFailEvt(
			string tID, string totalBytesTransferred)
		{
			if (TransferFailEvent != null)
			{
				TransferFailEvent(tID);
			}
		}
		
		public virtual void notifyTransferCancelEvt(
			string tID, string totalBytesTransferred)
		{
			if (TransferCancelEvent != null)
			{
				TransferCancelEvent(tID);
			}
		}

		public virtual void notifyTransferCompleteEvt(
			string tID, string totalBytesTransferred)
		{
			if (TransferCompleteEvent != null)
			{
				TransferCompleteEvent(tID, totalBytesTransferred);
			}
		}

		/// <summary>
		/// File name comes first and transfer ID second, the same order as
		/// TransferFileEventHandler.
		/// </summary>
		public virtual void notifyTransferFileEvt(
			string fileName, string transferID)
		{
			if (TransferFileEvent != null)
			{
					TransferFileEvent(fileName, transferID);
			}
		}

		/// <summary>
		/// Hands the whole progress event object to subscribers.
		/// </summary>
		public virtual void notifyTransferProgressEvt(AppTransferProgressEvent evt)
		{
			if (TransferProgressEvent != null)
			{
				TransferProgressEvent(evt);
			}
		}
	}
}
