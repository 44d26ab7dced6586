/*
 * Relays operating-system network address changes to callbacks registered by the application. A
 * callback only runs when at least one is registered and some network interface is available.
 */
using System;
using System.Net.NetworkInformation;

namespace SolnoLio
{
    public class SystemNetworkStatusHandler
    {
        private EventHandler _networkChangedCb = null;
        
        public SystemNetworkStatusHandler()
        {
            // Subscribes in the constructor, so each instance stays subscribed to the static
            // NetworkChange event.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(handleNetworkAddressChanged);
        }

        public void registerNetworkAddressChangedEvent(EventHandler evtHandler)
        {
            _networkChangedCb += evtHandler;
        }

        protected void handleNetworkAddressChanged(object sender, EventArgs e)
        {
            // Changes that leave no network available are not passed on.
            if (null != _networkChangedCb && NetworkInterface.GetIsNetworkAvailable())
            {
                _networkChangedCb(this, e);
            }
        }
    }
}
