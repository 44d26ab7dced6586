using System;
using System.Diagnostics;

namespace SolnoLio
{
    /// <summary>
    /// Ends the core's processes by name, for when the core does not answer a quit request
    /// properly.
    /// </summary>
    public class ProcessManipulatorCS
    {
        private const string watchdogProcessName = "BramevoWatchdog";
        private const string clientProcessName = "BramevoClient";

        private LogDelegateWindows log;

        public ProcessManipulatorCS()
        {
            log = new LogDelegateWindows("ProcessManipulator");
        }

        /// <summary>
        /// Kills every BramevoWatchdog process. Throws (e.g. Win32Exception) when one cannot be
        /// killed.
        /// </summary>
        public void terminateBramevoWatchdogProcess()
        {
            terminateProcesses(watchdogProcessName);
        }

        /// <summary>
        /// Kills every BramevoClient process. Throws (e.g. Win32Exception) when one cannot be
        /// killed.
        /// </summary>
        public void terminateBramevoClientProcess()
        {
            terminateProcesses(clientProcessName);
        }

        private void terminateProcesses(string processName)
        {
            foreach (Process proc in Process.GetProcessesByName(processName))
            {
                using (proc)
                {
                    try
                    {
                        log.logInfo("Terminating " + processName + " process " + proc.Id);
                        proc.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // It exited between the lookup and the kill, which is what was wanted.
                        log.logDebug(processName + " process had already exited");
                    }
                }
            }
        }
    }
}
