/*
 * Implements the two status callbacks of the API event handler interface with empty bodies, so
 * this handler takes no action on either event.
 */
using System.Windows.Forms;

using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public partial class ApiEventFirer : IApiEventHandler
    {
        public void fireApiConnectionStatusChangedEvent(ApiConnectionStatusEvent evt)
        {
        }

        public void fireInjectDialogStatusEvent(InjectDialogStatusEvent evt)
        {
        }
    }
}
