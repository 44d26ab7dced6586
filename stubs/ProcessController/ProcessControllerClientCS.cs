// Stand-in for the client of the core service ("ProcessController"), which can't be had here.
// start() opens the core connection stand-in (CoreLink) and tells the core that the client
// started; stop() tells it that the client stopped and closes the link.

using System;
using System.Net;
using Newtonsoft.Json.Linq;
using SolnoLio;

namespace Bramevo.ProcessController.ClientCS
{
    public class ProcessControllerClientCS
    {
        private readonly string _name;
        private bool _byPassInjection;
        private string _appBasePath = "";
        private IPEndPoint _gui, _core;
        private LogDelegateWindows _log = new LogDelegateWindows("ProcessControllerClientCS");

        public ProcessControllerClientCS(string name)
        {
            _name = name;
        }

        public void setByPassInjection(bool byPass)
        {
            _byPassInjection = byPass;
        }

        public void initCurrentAppBasePath()
        {
            _appBasePath = AppDomain.CurrentDomain.BaseDirectory;
        }

        // Reads the link's settings; a setting that is no address or port fails the client.
        public OpResult initialize()
        {
            try
            {
                _gui = CoreLink.endPoint("SOLNOLIO_GUI_HOST", "SOLNOLIO_GUI_PORT", 47100);
                _core = CoreLink.endPoint("SOLNOLIO_CORE_HOST", "SOLNOLIO_CORE_PORT", 47101);
                return OpResult.SUCCESS;
            }
            catch (Exception e)
            {
                _log.logError("Invalid core connection setting: " + e.Message);
                return OpResult.FAILURE;
            }
        }

        public OpResult start()
        {
            try
            {
                CoreLink.open(_gui, _core);
            }
            catch (Exception e)
            {
                _log.logError(_name + " failed to open the core connection: " + e.Message);
                return OpResult.FAILURE;
            }
            CoreLink.send(new JObject { ["kind"] = "client", ["state"] = "started", ["name"] = _name,
                ["test"] = _byPassInjection, ["path"] = _appBasePath });
            return OpResult.SUCCESS;
        }

        public OpResult stop()
        {
            CoreLink.send(new JObject { ["kind"] = "client", ["state"] = "stopped", ["name"] = _name });
            CoreLink.close();
            return OpResult.SUCCESS;
        }

        public void setSessionEventHandler(ISessionEventHandler handler)
        {
            CoreLink.sessionHandler = handler;
        }

        public void removeSessionEventHandler()
        {
            CoreLink.sessionHandler = null;
        }

        public void setSystemStatusEventHandler(ISystemStatusEventHandler handler)
        {
            CoreLink.systemStatusHandler = handler;
        }

        public void removeSystemStatusEventHandler()
        {
            CoreLink.systemStatusHandler = null;
        }

        public void setApiEventHandler(ApiEventHandler handler)
        {
            CoreLink.apiHandler = handler;
        }

        public void removeApiEventHandler()
        {
            CoreLink.apiHandler = null;
        }

        // The handlers are managed objects here; nothing native is left to free.
        public void releaseMemory()
        {
        }
    }
}
