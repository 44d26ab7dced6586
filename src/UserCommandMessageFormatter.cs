/*
 * Builds the reply to an injection dialog: a copy of the request with the user's answer stored
 * under the injection dialog result key.
 */
using System.Windows.Forms;

using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public class UserCommandMessageFormatter
    {
        public UserCommandMessageFormatter()
        {

        }

        public static UserCommandMessage createInjectionDialogResultMsg(UserCommandMessage msg, DialogResult result)
        {
            UserCommandMessageCS retMsg = new UserCommandMessageCS(msg);
            // Only DialogResult.Yes gives "yes"; No, Cancel and every other result give "no".
            retMsg.setValue(UserCommandKeys.INJECTION_DIALOG_RESULT_KEY, ((result == DialogResult.Yes) ? "yes" : "no"));
            return retMsg;
        }
    }
}
