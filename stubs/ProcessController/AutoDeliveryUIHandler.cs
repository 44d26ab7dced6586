// Stand-in for the native library's auto-delivery handler, which can't be had here. It turns the
// core's AUTO_DELIVERY_FOLDER_SELECT request into a SessionMessage (the request's map holds its
// fields under MessageKeys' *_KEY names) and sends the answers to the core over CoreLink.

using System;
using System.IO;
using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public class AutoDeliveryUIHandler
    {
        public void delegateFolderSelectUserEvent(UserCommandMessage msg)
        {
            using (SessionMessage evt = new SessionMessage())
            {
                evt.originator = msg.getValue(MessageKeys.ORIGINATOR_KEY);
                evt.messageid = msg.getValue(MessageKeys.MESSAGE_ID_KEY);
                evt.type = msg.getValue(MessageKeys.TYPE_KEY);
                evt.context = msg.getValue(MessageKeys.CONTEXT_KEY);
                evt.content = msg.getValue(MessageKeys.CONTENT_KEY);
                evt.session = msg.getValue(MessageKeys.SESSION_KEY);
                processAutoDeliveryFolderSelectEvent(evt);
            }
        }

        public virtual void processAutoDeliveryFolderSelectEvent(SessionMessage evt)
        {
        }

        public void sendResponse(SessionMessage msg)
        {
            CoreLink.sendApiMessage(msg.originator, msg.messageid, msg.type, msg.context, msg.content, msg.session);
        }

        // Tells the core that the folder picker is open.
        public void sendAckResponse(SessionMessage msg)
        {
            using (MessageFormatterWin formatter = new MessageFormatterWin())
            using (SessionMessage ack = formatter.createResponseMsg(msg, formatter.formatGenericContent(MessageKeys.STATUS_SUCCESS, "")))
            {
                sendResponse(ack);
            }
        }

        // A chosen folder has permission when a file can really be written in it.
        public bool folderResultHasPermissions(SessionMessage msg, FileSelectResult result)
        {
            if (result.dialogResult != FileSelectResult.Result.OK || result.fileList.Count == 0)
                return false;
            string probe = Path.Combine(result.fileList[0], Guid.NewGuid().ToString() + ".tmp");
            try
            {
                File.WriteAllText(probe, "");
                File.Delete(probe);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
