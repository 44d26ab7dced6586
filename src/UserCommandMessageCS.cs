/*
 * A user command message type that can be built as a field-by-field copy of another message.
 */
using Bramevo.ProcessController.ClientCS;
using System.Windows.Forms;

namespace SolnoLio
{
    public class UserCommandMessageCS  : UserCommandMessage
    {
        public UserCommandMessageCS()
        {
        }

        /// <summary>
        /// Copies id, payload, status, command type and payload map through the setters.
        /// </summary>
        public UserCommandMessageCS(UserCommandMessage msg)
        {
            setId(msg.getId());
            setPayload(msg.getPayload());
            setStatus(msg.getStatus());
            setUserCommandType(msg.getUserCommandType());
            setPayloadMap(msg.getPayloadMap());
        }
    }
}
