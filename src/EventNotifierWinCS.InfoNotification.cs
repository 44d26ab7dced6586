/*
 * Overrides the info notification only to pass the message unchanged to the base implementation.
 */
using System.Windows.Forms;

using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
    public partial class EventNotifierWinCS
    {
        public override void sendInfoNotification(string msg)
        {
            base.sendInfoNotification(msg);
        }
    }
}
