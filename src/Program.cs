/*
 * Entry point of the tray application. Main reads the command-line mode, starts logging, and
 * registers handlers for unhandled exceptions. It then creates the process controller client and
 * its event handlers and runs the main controller form. The client is started only once the form
 * reports it has loaded. When the message loop ends, it is stopped, and its handlers are removed.
 * Any exception that escapes startup is logged, shown in a message box, written to the Windows
 * event log if possible, and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.IO;

using Bramevo.ProcessController.ClientCS;

namespace SolnoLio
{
	static class Program
	{
		/// <summary>
		/// The static fields keep the client, logger and handlers alive for the whole run and let
		/// the static event callbacks reach them.
		/// </summary>
		private static ProcessControllerClientCS pr;
		private static LogDelegateWindows ldw;
		private static bool _isTestMode = false;
		private static MainController mainCtrler;

		private static SessionEventInterpreter _sessInterp;
		private static SystemStatusInterpreter _sysStatusInterp;
		private static ApiEventInterpreter _apiEvtInterp;
		private static EventNotifierWinCS _notifier;

		/// <summary>
		/// The single-threaded apartment is needed for Windows Forms and its COM-based controls
		/// such as dialogs and the clipboard.
		/// </summary>
		[STAThread]
		static void Main(string[] Args)
		{
            try
            {
                // Must run before initializeClient, which passes _isTestMode on to the client.
                initializeMode(Args);
                // Logging is started before the first logger is used.
                initializeLogging();
                ldw = new LogDelegateWindows("Program");
                string runningVersion = Application.ProductVersion;
                ldw.logInfo($"SolnoLio version {runningVersion.Substring(0, runningVersion.Length - 2)}");
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                // OnApplicationExit uses ldw and mainCtrler, so both are static rather than local.
                Application.ApplicationExit += new EventHandler(OnApplicationExit);

                // Add the event handler for handling UI thread exceptions to the event.
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ApplicationThreadException);
                // Windows Forms requires this mode to be set before any control is created,
                // otherwise it throws.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                // Set the unhandled exception mode to force all Windows Forms errors to go through
                // our handler.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomainUnhandledException);

                // A client that failed to initialize is still returned and used; the failure only
                // shows in the log.
                pr = initializeClient(ldw);

                EventHandlerContainer hc = new EventHandlerContainer();
                // The notifier must be created before the API handler, because
                // initializeApiEvtHandler reads the static _notifier field; in the other order it
                // would receive null.
                hc._notifier = initializeEventNotifierWinCS();
                hc._apiEvtController = initializeApiEvtHandler(pr);
                hc._sessInterp = initializeSessionHandler(pr);
                hc._sysStatusInterp = initializeSystemStatusHandler(pr);

                ldw.logInfo("Main Program initialized.");

                mainCtrler = new MainController(hc);
                // Starting the client is deferred to handleFormReadyEvent, so events from the
                // process controller arrive only after the form exists.
                mainCtrler.registerFormLoadedEventHandler(new EventHandler(handleFormReadyEvent));
                

                // Blocks until the application exits; only then is the client stopped.
                Application.Run(mainCtrler);

                stopClient(ldw, pr);
                ldw.logInfo("Application terminated =====================");
            }
            catch (Exception e)
            {
                //Log to the Bramevo-specific log file.
                if (ldw != null)
                {
                    ldw.logError("SolnoLio failed to handle error. " + e.ToString());
                }
                // Show messagebox since stderr is not displayed for Windows applications.
                MessageBox.Show("SolnoLio failed to handle error. " + e.ToString());
                // Attempt to write to the Windows application event log.
                var errLogger = new EventLog();
                // Writing to a source that is not registered needs admin rights to create it, so
                // this logging step can throw; that failure must not replace the exception below.
                errLogger.Source = "SolnoLio.exe application crash";
                try
                {
                    errLogger.WriteEntry("main failed to handle exception:\n\n" + e.ToString(), EventLogEntryType.Error);
                }
                catch (Exception)
                {
                }
                
                // Rethrown with its own stack trace; the full text is already logged above.
                throw;
            }
		}

        /// <summary>
        /// Called once the main form has loaded; the result of start is not checked here.
        /// </summary>
        public static void handleFormReadyEvent(Object sender, EventArgs e)
        {
            startClient(ldw, pr);
        }
		public static string getExePath()
		{
			string exe = Assembly.GetExecutingAssembly().CodeBase;
			return System.IO.Path.GetDirectoryName(new Uri(exe).LocalPath) + "\\";
		}

        /// <summary>
        /// Starts the log through a temporary logger; loggers created later write to the same log.
        /// </summary>
        public static void initializeLogging()
        {
            LogDelegateWindows tmpLogger = new LogDelegateWindows("SolnoLio");
            tmpLogger.startLog();
        }

		/// <summary>
		/// In test mode the client is told to bypass injection.
		/// </summary>
		private static ProcessControllerClientCS initializeClient(LogDelegateWindows ldw)
		{
			ProcessControllerClientCS _processController = new ProcessControllerClientCS("ProcessControllerClientWin");
			_processController.setByPassInjection(_isTestMode);
			_processController.initCurrentAppBasePath();
			OpResult opRes = _processController.initialize();

			if (opRes == OpResult.FAILURE)
				ldw.logError("Failed to initialize ProcessController");

			return _processController;
		}


		public static SessionEventInterpreter initializeSessionHandler(ProcessControllerClientCS pr)
		{
			// The interpreter wraps a new firer and is kept in a static field as well as returned.
			_sessInterp = new SessionEventInterpreter(new SessionEventFirer());
			pr.setSessionEventHandler(_sessInterp);

			return _sessInterp;
		}
		public static SystemStatusInterpreter initializeSystemStatusHandler(ProcessControllerClientCS pr)
		{
			_sysStatusInterp = new SystemStatusInterpreter(new SystemStatusFirer());
			pr.setSystemStatusEventHandler(_sysStatusInterp);
			return _sysStatusInterp;
		}

        public static ApiEventController initializeApiEvtHandler(ProcessControllerClientCS pr)
		{
            _apiEvtInterp = new ApiEventInterpreter();
			// The controller gets the firer, the interpreter and the notifier, but only the
			// interpreter is registered with the client as the API event handler.
			ApiEventController apiEvtController = new ApiEventController(new ApiEventFirer( ), _apiEvtInterp, _notifier);
			pr.setApiEventHandler(_apiEvtInterp);

            return apiEvtController;
		}

		private static EventNotifierWinCS initializeEventNotifierWinCS()
		{
			_notifier = new EventNotifierWinCS();

			return _notifier;
		}
		
		public static OpResult startClient(LogDelegateWindows ldw, ProcessControllerClientCS pr)
		{
			return pr.start();
		}

		/// <summary>
		/// Removes the three handlers before freeing client memory and stopping, so no callbacks
		/// are made into released state; it returns SUCCESS whatever stop does.
		/// </summary>
		public static OpResult stopClient(LogDelegateWindows ldw, ProcessControllerClientCS pr)
		{
			pr.removeSessionEventHandler();
			pr.removeSystemStatusEventHandler();
            pr.removeApiEventHandler();
            pr.releaseMemory();

			pr.stop();
			return OpResult.SUCCESS;
		}

		/// <summary>
		/// Matches "-test" in any letter case; the first match ends the scan.
		/// </summary>
		private static void initializeMode(string[] args)
		{
			foreach (string arg in args)
			{
				if (arg.ToLower().Equals("-test"))
				{
					_isTestMode = true;
					break;
				}
			}
		}

		/// <summary>
		/// mainCtrler is null if the application exits before the controller is built, so the tray
		/// icon is hidden only when it exists.
		/// </summary>
		static void OnApplicationExit(Object sender, EventArgs evt)
		{
			ldw.logInfo("Application is terminating....");
			if (mainCtrler != null)
			{
				mainCtrler.hideIcon();
			}
		}

		static void ApplicationThreadException(Object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			// Logs and shows the exception, then ends the application rather than letting it
			// continue after a UI thread error.
			string exceptionStr = "Application is terminating with unhandled Windows Form exception \"" + (e.Exception?.ToString() ?? "") + "\". Stack trace: " + e.Exception.StackTrace;
			ldw.logError(exceptionStr);
			MessageBox.Show(exceptionStr);
			Application.Exit();
		}

		/// <summary>
		/// The cast, creating the event source and writing the entry can all throw; the catch then
		/// builds a message naming both the original object and the new error.
		/// </summary>
		static void CurrentDomainUnhandledException(Object sender, UnhandledExceptionEventArgs e)
		{
			string errMsg;
			try
			{
				Exception ex = (Exception)e.ExceptionObject;
				if (!EventLog.SourceExists("ThreadException"))
				{
					EventLog.CreateEventSource("ThreadException", "Application");
				}
		
				// Create an EventLog instance and assign its source.
				EventLog eventLog = new EventLog();
				eventLog.Source = "ThreadException";
				eventLog.WriteEntry("Bramevo App failed to handle exception:\n\n" + ex.Message + "\n\nStack Trace:\n" + ex.StackTrace, EventLogEntryType.Error);
				errMsg = "Application is terminating due to an unhandled exception \"" + ex.Message + "\". Stack trace: " + ex.StackTrace;
			}
			catch (Exception e2)
			{
				// When logging itself fails, the message shows the original exception and then the
				// logging error.
				errMsg = "Application is terminating due to an unhandled exception \"" + e.ExceptionObject + "\" and a fatal error while handling it \"" + e2.Message + "\". Stack trace: " + e2.StackTrace;
			}
			// The message is shown in both cases before the application is asked to exit.
			MessageBox.Show(errMsg);
			Application.Exit();
		}
	}
}
