using SolnoLio.Properties;

namespace SolnoLio
{
    using global::System;
    using global::System.IO;
    using global::System.Drawing;
    using global::System.Windows.Forms;
    using Microsoft.Win32;

    public class MainController : Form
    {
        private ApiGuiController _apiGuiController;
        private AutoDeliveryUIHandlerWin _autoDeliveryUIHandler;

        private EventHandlerContainer _allEvtHandlers;
        private EventHandler _formReadyEvent;
        private NotifyIcon _trayIcon;
        private ContextMenuController _trayMenuController;

        private LogDelegateWindows _log;

        private Icon trayPicIdle = Properties.Resources.bramevo_active;
        private Icon trayPicDisabled = Properties.Resources.bramevo_inactive;
        private Icon trayPicAlert = Properties.Resources.bramevo_error;
        private global::System.ComponentModel.IContainer components = null;
        private delegate void InvokeWith_Str(string str);
        private delegate void InvokeWith_UserCmdMsg(UserCommandMessageCS msg);
        private delegate void InvokeWithoutArgs();

        public MainController(EventHandlerContainer allEvtHandlers)
        {
            InitializeComponent();

            // Force loading of form without showing it on desktop. We need to do this so
            // we can access properties that depend on the winfow handle to the Form, i.e.
            // we must invoke UI updates on the window's context using Control.Invoke.
            CreateControl();

            initTrayIcon();

            initializeMembers(allEvtHandlers, _trayIcon);

            registerSessionEvents();

            registerEventNotifierEvents();

            registerSystemNetworkEvents();
        }

        protected void initializeMembers(EventHandlerContainer allEvtHandlers, NotifyIcon notifyIcon)
        {
            _allEvtHandlers = allEvtHandlers;
            _log = new LogDelegateWindows("MainController");

            _apiGuiController = new ApiGuiController(_allEvtHandlers, notifyIcon);

            _autoDeliveryUIHandler = new AutoDeliveryUIHandlerWin(_allEvtHandlers);
        }

        protected void initTrayIcon()
        {
            _trayIcon = new NotifyIcon();
            _trayIcon.Icon = trayPicDisabled;
            _trayIcon.Visible = true;
            _trayIcon.Text = "Trying to connect...";
            // Must register a context menu for click/double-click event on tray icon
            // NOTE: Each menu item is registered with it's relevant InitXXX()
            initTrayMenu();
            _trayIcon.ContextMenuStrip = _trayMenuController.createAppContextMenu(Application.ProductVersion);
            _trayIcon.MouseClick += onClickTrayIcon;
            _trayIcon.MouseDoubleClick += onClickTrayIcon;
        }

        // Create context menu items for that will pop from the tray icon
        // Association of callback events to menu items are happening in ContextMenuController.cs
        protected void initTrayMenu()
        {
            _trayMenuController = new ContextMenuController();
            _trayMenuController.registerQuitEvtHandler(onClickQuitMenu);
            _trayMenuController.registerUpdateCheckEvtHandler(onClickCheckForUpdateMenu);
            _trayMenuController.registerDebugEvtHandler(onClickDebugMenu);
            _trayMenuController.registerClearEvtHandler(onClickClearMenu);
            _trayMenuController.registerSaveEvtHandler(onClickSaveMenu);
            _trayMenuController.registerViewEvtHandler(onClickViewMenu);
        }

        // Called by the constructor
        // Registers the call back to handle App start event
        // Callback executed when  a UDP notification from the core to gui of start event
        protected void registerSessionEvents()
        {
            if (_allEvtHandlers._sessInterp != null)
            {
                _allEvtHandlers._sessInterp.registerForSessionStart(handleSessionStart);
                _allEvtHandlers._sessInterp.registerForSessionStop(handleSessionEnd);
            }
            else
            {
                _log.logError("Cannot register for session events. Session Interpreter has not been initialized");
            }
        }

        protected void deregisterSessionEvents()
        {
            if (_allEvtHandlers._sessInterp != null)
            {
                _allEvtHandlers._sessInterp.deregisterForSessionStart(handleSessionStart);
                _allEvtHandlers._sessInterp.deregisterForSessionStop(handleSessionEnd);
            }
            else
            {
                _log.logError("Cannot deregister from session events. Session Interpreter has not been initialized");
            }
        }

        // Called by the constructor
        // Registers the call backs for user commands from the core app
        protected void registerEventNotifierEvents()
        {
            if (_allEvtHandlers._notifier != null)
            {
                _allEvtHandlers._notifier.subscribe(UserCommandType.GUI_SHOW_INSTALL_PROMPT, handleInstallUpdateNotifyCmd);
                _allEvtHandlers._notifier.subscribe(UserCommandType.SHOW_INSTALL_ALERT, handleDelayUpdateNotifyCmd);
                _allEvtHandlers._notifier.subscribe(UserCommandType.GUI_UPDATE_AUTO_DELIVERY, handleInitializeAutoDelivery);
                _allEvtHandlers._notifier.subscribe(UserCommandType.GUI_UPDATE_AUTO_DELIVERY_PROGRESS, handleUpdateAutoDeliveryProgress);
                _allEvtHandlers._notifier.subscribe(UserCommandType.GUI_HIDE_AUTO_DELIVERY, handleHideAutoDelivery);
                _allEvtHandlers._notifier.subscribe(UserCommandType.GUI_TRAY_CHECK_FOR_UPDATE_EVENT, handleCheckForUpdateEvent);
                _allEvtHandlers._notifier.subscribe(UserCommandType.UPDATE_APP_ERROR, handleUpdateErrorEvent);
                // Publish by core app while handling a specific error
                _allEvtHandlers._notifier.subscribe(UserCommandType.MAINTENANCE_SHUTDOWN, handleQuitResponse);
            }
        }

        protected void deregisterEventNotifierEvents()
        {
            if (_allEvtHandlers._notifier != null)
            {
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.GUI_SHOW_INSTALL_PROMPT);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.SHOW_INSTALL_ALERT);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.GUI_UPDATE_AUTO_DELIVERY);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.GUI_UPDATE_AUTO_DELIVERY_PROGRESS);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.GUI_HIDE_AUTO_DELIVERY);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.GUI_TRAY_CHECK_FOR_UPDATE_EVENT);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.UPDATE_APP_ERROR);
                _allEvtHandlers._notifier.unsubscribe(UserCommandType.MAINTENANCE_SHUTDOWN);
            }
        }

        /** registers event handlers to alert the core of a network change so it can react appropriately */
        protected void registerSystemNetworkEvents()
        {
            System.Net.NetworkInformation.NetworkChange.NetworkAddressChanged += handleNetworkAddressChanged;
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += handleNetworkConnectivityChange;
        }

        private void handleNetworkConnectivityChange(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            UserCommandMessage command = new UserCommandMessage(UserCommandType.NETWORK_CONNECTIVITY_CHANGED);
            command.setValue(UserCommandKeys.NETWORK_CONNECTIVITY_KEY, e.IsAvailable.ToString().ToLower());
            _allEvtHandlers._notifier.publish(command);
        }

        private void handleNetworkAddressChanged(object sender, EventArgs e)
        {
            _log.logDebug("Network change detected.");
            UserCommandMessage command = new UserCommandMessage(UserCommandType.NETWORK_IP_CHANGED);
            _allEvtHandlers._notifier.publish(command);
        }

        // Wrapper to invoke user commands on main UI thread
        private void invokeUserCmdHandler(EventNotifierWinCS.UserCommandCallback cb, UserCommandMessageCS cmd)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new InvokeWith_UserCmdMsg(cb), new object[] { cmd });
                }
            }
            catch (Exception e)
            {
                _log.logWarning("Cannot invoke UserCommandMessage " + cmd.getUserCmdTypeAsString() + " due to exception: " + e.Message);
            }
        }

        private void handleInstallUpdateNotifyCmd(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(showInstallUpdateDialog, cmd);
        }

        private DialogResult showInstallDialog(string updateText, string[] buttons, string linkText, string linkUrl)
        {
            using (InstallDialog installDialog = new InstallDialog(updateText, buttons, linkText, linkUrl))
            {
                installDialog.setEventNotifier(_allEvtHandlers._notifier);
                return installDialog.ShowDialog();
            }
        }

        private void showInstallUpdateDialog(UserCommandMessageCS request)
        {
            _trayMenuController.disableCheckForUpdateMenu();

            string text = request.getValue(AppGuiKeys.DIALOG_TEXT_KEY);
            string[] buttons = { "Install now", "Remind me later" };
            string linkText = request.getValue(AppGuiKeys.UPDATE_RELEASE_NOTES_TEXT_KEY);
            string linkUrl = request.getValue(AppGuiKeys.UPDATE_RELEASE_NOTES_URL_KEY);

            // Update tray menu text
            _trayMenuController.checkForUpdateTextChange("Update downloaded...");

            DialogResult response = showInstallDialog(text, buttons, linkText, linkUrl);

            if (response == DialogResult.Yes)
            {
                request.setValue(UserCommandKeys.SHOW_INSTALL_PROMPT_RESULT_KEY, UserCommandKeys.DIALOG_YES_VALUE);
            }
            else
            {
                request.setValue(UserCommandKeys.SHOW_INSTALL_PROMPT_RESULT_KEY, UserCommandKeys.DIALOG_CANCEL_VALUE);
            }
            _trayMenuController.enableCheckForUpdateMenu();

            _allEvtHandlers._notifier.sendResponse(request);
        }

        private void handleDelayUpdateNotifyCmd(UserCommandMessageCS cmd)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new InvokeWithoutArgs(showDelayUpdateDialog));
                }
            }
            catch (Exception)
            {
                _log.logWarning("DelayUpdate-Dialog handle is already closed.");
            }
        }

        private void showDelayUpdateDialog()
        {
            UserMessageBox messageBox = new UserMessageBox("The update will be installed when there are no transfers in progress.", new[] { "OK" });
            messageBox.TopMost = true;
            messageBox.ShowDialog();
            messageBox.Dispose();
        }

        private void handleSessionStart(string sessionID)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new InvokeWith_Str(handleSessionStart_Fn), new object[] { sessionID });
                }
            }
            catch (Exception)
            {
                _log.logWarning("handleSessionStart-Form handle is already closed.");
            }
        }

        private void handleSessionStart_Fn(string sessionID)
        {
            _trayIcon.Icon = trayPicIdle;
            _trayIcon.Text = "Bramevo App";

            _log.logTrace("***Handling session start event*** Session ID: " + sessionID);
        }

        private void handleSessionEnd(string sessionID)
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new InvokeWith_Str(handleSessionEnd_Fn), new object[] { sessionID });
                }
            }
            catch (Exception)
            {
                _log.logWarning("handleSessionEnd-Form handle is already closed.");
            }
        }

        private void handleSessionEnd_Fn(string sessionID)
        {
            _log.logInfo("Handling session end event from session ID: " + sessionID + ". Exiting...");

            onExit();
            Application.Exit();
        }

        protected void onClickQuitMenu(object sender, EventArgs evt)
        {
            _log.logInfo("Quit menu clicked. Attempting to quit the Bramevo App");

            // Check with core-app if quit is OK. If so, core app kills applciation.
            _allEvtHandlers._notifier.sendRequest(new UserCommandMessage(UserCommandType.QUIT), handleQuitResponse);
        }

        protected void onClickCheckForUpdateMenu(object sender, EventArgs evt)
        {
            _trayMenuController.disableCheckForUpdateMenu();
            _allEvtHandlers._notifier.sendRequest(new UserCommandMessage(UserCommandType.GUI_CHECK_FOR_UPDATE), handleCheckForUpdate);
        }

        protected void onClickDebugMenu(Object sender, EventArgs evt)
        {
            _allEvtHandlers._notifier.publish(new UserCommandMessage(UserCommandType.DEBUG_MODE));
        }

        protected void onClickClearMenu(Object sender, EventArgs evt)
        {
            _allEvtHandlers._notifier.publish(new UserCommandMessage(UserCommandType.CLEAR_LOGS));
        }

        protected void onClickSaveMenu(Object sender, EventArgs evt)
        {
            _allEvtHandlers._notifier.publish(new UserCommandMessage(UserCommandType.SAVE_LOGS));
        }

        protected void onClickViewMenu(Object sender, EventArgs evt)
        {
            string logFilesLocation = _log.getLogPath();

            try
            {
                string logLocationFullPath = Path.GetFullPath(logFilesLocation + Path.DirectorySeparatorChar);
                System.Diagnostics.Process.Start(logLocationFullPath);
            }
            catch (Exception ex)
            {
                _log.logError("Unexpected failure in openFolder(" + logFilesLocation + ") :: " + ex.Message);
            }
        }

        // Handles response from server about quitting app.
        private void handleQuitResponse(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleQuitResponse_fn, cmd);
        }

        private void handleQuitResponse_fn(UserCommandMessageCS cmd)
        {
            _log.logDebug("handleQuitResponse: " + cmd.getStatus());
            if (cmd.getStatus() == "ok")
            {
                onExit();
                Application.Exit();
            }
            else if (cmd.getStatus() == "error")
            {
                // Display message tell the user active transfers prevent us from exiting.
                var msgDlg = new UserMessageBox("You have Bramevo App transfers in progress. Please cancel your transfers and try again.", new[] { "OK" });
                msgDlg.ShowDialog();
            }
            else
            {
                onExit();
                // server app is possibly shutting down
                string text = cmd.getValue(AppGuiKeys.ERROR_QUITTING_APP_KEY);
                _log.logError(text);
                try
                {
                    ProcessManipulatorCS pm = new ProcessManipulatorCS();
                    pm.terminateBramevoWatchdogProcess();
                    pm.terminateBramevoClientProcess();
                }
                catch (Exception)
                {
                    _log.logError("Cannot shutdown BramevoClient or BramevoWatchdog processes but will exit anyways because there is nothing left to do");
                }
                Application.Exit();
            }
        }

        //* cleanup before exiting.
        private void onExit()
        {
            _log.logInfo("Quitting Bramevo App");
            // unregister from callback events
            hideIcon();

            deregisterEventNotifierEvents();
            deregisterSessionEvents();

            _trayMenuController.deregisterQuitEvtHandler();
            _trayMenuController.deregisterUpdateCheckEvtHandler();
            _trayMenuController.deregisterDebugEvtHandler();

            if (_apiGuiController != null)
            {
                _apiGuiController.deregisterAllEvents();

                _apiGuiController.closeAllDialogs();
            }
        }

        // ---- METHODS FOR FORM LIFE CYCLE CONTROL ---- //
        public void registerFormLoadedEventHandler(EventHandler evtHandler)
        {
            _formReadyEvent = evtHandler;
        }

        // Form becomes ready after this action is called
        protected override void OnCreateControl()
        {
            _formReadyEvent?.Invoke(this, new EventArgs());

            // Hide main form so it won't show up on Alt+Tab list of programs as 1px screen artifact
            Hide();
        }

        protected void onClickAutoDeliveryMenu(object sender, EventArgs evt)
        {
            _log.logDebug("TO DO: show panel");
        }

        // Handle the "autoDelivery" field of UDP commands from core-app, initialize the menu item
        private void handleInitializeAutoDelivery(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleInitializeAutoDelivery_fn, cmd);
        }

        private void handleInitializeAutoDelivery_fn(UserCommandMessageCS msg)
        {
            _trayMenuController.showAutoDeliveryMenus(msg.getPayloadMap());
        }


        // Handle the "autoDelivery" field of UDP commands from core-app, update the menu item
        private void handleUpdateAutoDeliveryProgress(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleUpdateAutoDeliveryProgress_fn, cmd);
        }

        private void handleUpdateAutoDeliveryProgress_fn(UserCommandMessageCS msg)
        {
            _trayMenuController.updateAutoDeliveryMenus(msg.getPayloadMap());
        }

        private void handleHideAutoDelivery(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleHideAutoDelivery_fn, cmd);
        }

        private void handleHideAutoDelivery_fn(UserCommandMessageCS msg)
        {
            _trayMenuController.removeAutoDeliveryMenus();
        }

        private void handleCheckForUpdateEvent(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleCheckForUpdateEvent_fn, cmd);
        }

        private void handleCheckForUpdateEvent_fn(UserCommandMessageCS msg)
        {
            _trayMenuController.checkForUpdateTextChange("Downloading update...");
        }

        private void handleCheckForUpdate(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleCheckForUpdate_fn, cmd);
        }

        private void handleCheckForUpdate_fn(UserCommandMessageCS cmd)
        {
            string[] buttons = { "OK" };
            string text = cmd.getValue(AppGuiKeys.DIALOG_TEXT_KEY);
            string linkText = cmd.getValue(AppGuiKeys.UPDATE_RELEASE_NOTES_TEXT_KEY);
            string linkUrl = cmd.getValue(AppGuiKeys.UPDATE_RELEASE_NOTES_URL_KEY);

            showInstallDialog(text, buttons, linkText, linkUrl);
            _trayMenuController.enableCheckForUpdateMenu();

        }
        private void handleUpdateErrorEvent(UserCommandMessageCS cmd)
        {
            invokeUserCmdHandler(handleUpdateErrorEvent_fn, cmd);
        }

        private void handleUpdateErrorEvent_fn(UserCommandMessageCS cmd)
        {
            string[] buttons = { "OK" };
            string text = cmd.getValue(AppGuiKeys.DIALOG_TEXT_KEY);

            showInstallDialog(text, buttons, "", "");
            _trayMenuController.enableCheckForUpdateMenu();

        }
        //Function handles mouse clicks on Tray icon
        //Shows the context menu when the tray icon is clicked.
        public void onClickTrayIcon(object sender, MouseEventArgs evt)
        {
            //show tray menu
            if (evt.Button == MouseButtons.Left)
            {
                if (ModifierKeys == Keys.Shift)
                {
                    _trayMenuController.revealDebugMenu(sender);
                }
                else
                {
                    _trayMenuController.hideDebugMenu(sender);
                }

                // Brings up the contextual menu that was registered with tray icon on left click
                var mi = typeof(NotifyIcon).GetMethod("ShowContextMenu", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                if (mi != null) mi.Invoke(_trayIcon, null); else _trayIcon.ContextMenuStrip.Show(Cursor.Position);
            }
        }

        public void hideIcon()
        {
            try
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new InvokeWithoutArgs(hideIcon_fn));
                }
            }
            catch (Exception)
            {
                _log.logWarning("hideIcon handle is already closed.");
            }
        }

        private void hideIcon_fn()
        {
            if (_trayIcon != null)
            {
                _trayIcon.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The tray icon is not in components; disposing it takes it out of the tray at once.
            if (disposing && (_trayIcon != null))
            {
                _trayIcon.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new global::System.ComponentModel.ComponentResourceManager(typeof(MainController));
            SuspendLayout();
            // 
            // MainController
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 262);
            ControlBox = false;
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            Name = "MainController";
            ShowInTaskbar = false;
            WindowState = FormWindowState.Minimized;

            ResumeLayout(false);
        }
    }
}
