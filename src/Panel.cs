/*
 * Drives a borderless tray pop-up form that reports file transfers. When idle it shows a status
 * line and the time since the last transfer. During a transfer it shows the file name, the file's
 * icon, a byte count, a progress bar and the time remaining. Transfer events usually arrive off
 * the UI thread; each handler re-runs itself on the UI thread through Invoke (file events through
 * BeginInvoke) and then updates the shared fields currTransferID and transferState, which decide
 * what later events may change. showPanel places the panel and its arrow window from the tray icon
 * position, and two buttons open the configured folder or a settings menu.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using SolnoLio.Properties;

namespace SolnoLio
{
    #region Panel

    /// <summary>
    /// Displays information about the status of transfers
    /// </summary>
    public class Panel : Form
    {
        /// <summary>
        /// Bit OR'd into the window class style in the CreateParams override, adding a drop shadow
        /// to the borderless form.
        /// </summary>
        private const int dropshadow = 0x00020000;

        #region Constants/ObjectDefinitions
        /// <summary>
        /// Captured once, when the class is first used; timeLastTransfer starts equal to it, and
        /// isInitialTime treats exact equality as "no transfer recorded yet".
        /// </summary>
        private static readonly DateTime INITIAL_TIME = DateTime.Now;

        // Icons
        private Icon trayPicIdle = Resources.bramevo_active;
        /// <summary>
        /// Not referenced by any method here; trayPicIdle and trayPicAlert are the icons passed to
        /// changeTrayIconStatus.
        /// </summary>
        private Icon trayPicDisabled = Resources.bramevo_inactive;
        private Icon trayPicAlert = Resources.bramevo_error;

        // Objects and structs
        private Point iconPos = new System.Drawing.Point(0, 0);
        /// <summary>
        /// Id of the transfer the panel is tracking; empty means none. The start handler acts only
        /// while it is empty, the complete handler only for a matching id, and progress events for
        /// any other id are ignored.
        /// </summary>
        private string currTransferID = string.Empty;
        /// <summary>
        /// Tracks whether the settings menu is believed open, so a second left click on the
        /// settings button only resets the flag instead of reopening the menu.
        /// </summary>
        private bool toggleSettingsMenu = false;
        /// <summary>
        /// Checked by every handler before touching the UI; once true, events are ignored.
        /// </summary>
        private bool hasExited = false;
        /// <summary>
        /// Gates the visual reset in the fail and cancel handlers, all progress handling and the
        /// periodic time-label refresh; it starts true.
        /// </summary>
        private bool hasInternet = true;
        /// <summary>
        /// Current transfer phase as seen by the panel; PAUSED and DISCONNECTED block most handler
        /// transitions.
        /// </summary>
        private TransferState transferState = TransferState.DISCONNECTED;
        /// <summary>
        /// Set only when a completion reports a byte count other than "0"; the idle time label is
        /// computed from it.
        /// </summary>
        private DateTime timeLastTransfer = INITIAL_TIME;
        /// <summary>
        /// Periodic timer created by startTimer that refreshes the idle time label.
        /// </summary>
        private System.Threading.Timer handlerTimer;
        private AutoResetEvent autoEvt;
        /// <summary>
        /// Supplies tray icon, taskbar, panel and arrow positions used by showPanel.
        /// </summary>
        private PanelPosition panelPosition;
        private TimeFormatter timFormat = new TimeFormatter();
        private ByteFormatterCS _byteFormatter = new ByteFormatterCS();
        private PanelAnimations panelAnims;
        #endregion

        #region Fields
        private CustomButton hotFolderBtn;
        private CustomButton settingsBtn;
        private LogDelegateWindows logPanel;
        private ContextMenu settingMenu;
        private Arrow arrowWin;
        private UserConfig userConfig;
        #endregion

        #region Components
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label bytesLabel;
        private System.Windows.Forms.Label filenameLabel;
        private System.Windows.Forms.PictureBox folderIconBox;
        private System.Windows.Forms.ProgressBar progressBar;
        private PictureBox spinnerPicBox;
        private System.ComponentModel.IContainer components = null;
        private Label timeLabel;
        #endregion

        #region constructor, Initializers
        /// <summary>
        /// Constructor
        /// Initialize GUI and prepare controller components
        /// </summary>
        /// <param name="allEvtHandlers"></param>
        /// <param name="notifyIcon"></param>
        public Panel(EventHandlerContainer allEvtHandlers, NotifyIcon notifyIcon)
        {
            // Must run first: the later init steps and hideTransferProgressInterface use the
            // designer-created controls such as spinnerPicBox and progressBar.
            InitializeComponent();

            // Created before registerTransferEvents, whose null-interpreter branch logs through
            // it.
            logPanel = new LogDelegateWindows("Panel");
            panelPosition = new PanelPosition(notifyIcon);
            userConfig = new UserConfig();
            initSettingMenu();
            initArrowWindow();
            initAnimations();
            initPanelButtons();
            // Events may fire as soon as this returns; each handler checks IsHandleCreated before
            // using the form.
            registerTransferEvents(allEvtHandlers._tranInterp);
            // Starts the panel with the transfer controls hidden, the progress bar at 0 and the
            // file name cleared.
            hideTransferProgressInterface();

            logPanel.logTrace("Panel Form Initialized.");
        }

        protected void initSettingMenu()
        {
            // The menu holds a separator and a disabled item showing the version;
            // settingsBtn_Click opens it.
            settingMenu = new System.Windows.Forms.ContextMenu();
            settingMenu.MenuItems.Add("-");
            settingMenu.MenuItems.Add(Application.ProductVersion.Substring(0, Application.ProductVersion.Length - 2)).Enabled = false;
        }

        protected void initArrowWindow()
        {
            // The arrow window gets a reference to this form; showPanel sizes, rotates and
            // positions it next to the panel.
            arrowWin = new Arrow(this);
        }

        protected void initAnimations()
        {
            panelAnims = new PanelAnimations();
            // Binds the spinner animation to the designer's spinnerPicBox, which showSpinner and
            // hideSpinner then drive.
            panelAnims.initSpinner(spinnerPicBox);
        }

        protected void initPanelButtons()
        {
            hotFolderBtn = new CustomButton();

            hotFolderBtn.setButtonStates(Resources.hotfolder_idle, Resources.hotfolder_hover, Resources.hotfolder_pressed);
            // Fixed pixel positions place both buttons near the top-right of the 290-pixel-wide
            // client area.
            hotFolderBtn.Location = new System.Drawing.Point(237, 4);
            hotFolderBtn.Name = "hotFolderBtn";
            hotFolderBtn.Size = new System.Drawing.Size(21, 20);
            // Clicks go to hotFolderBtn_Click, which opens the configured folder on a worker
            // thread.
            hotFolderBtn.registerForClickEvent(hotFolderBtn_Click);

            settingsBtn = new CustomButton();

            settingsBtn.setButtonStates(Resources.settings_idle, Resources.settings_hover, Resources.settings_pressed);
            settingsBtn.Location = new System.Drawing.Point(266, 3);
            settingsBtn.Name = "settingsBtn";
            settingsBtn.Size = new System.Drawing.Size(18, 18);
            // Clicks go to settingsBtn_Click, which needs the mouse button from MouseEventArgs to
            // toggle the menu.
            settingsBtn.registerForClickEvent(settingsBtn_Click);

            // The buttons are created in code, so they must be added to Controls here to appear on
            // the form.
            Controls.Add(hotFolderBtn);
            Controls.Add(settingsBtn);
        }

        protected void registerTransferEvents(TransferEventInterpreter tranInterp)
        {
            // With no interpreter no handlers are registered, and the panel stays in its initial
            // state for its lifetime.
            if (tranInterp != null)
            {
                // Six events are wired: start, fail, cancel and complete take an id (complete also
                // a byte count), file takes a path and id, and progress takes an event object.
                tranInterp.registerForTransferStart(handleTransferStart);
                tranInterp.registerForTransferFail(handleTransferFail);
                tranInterp.registerForTransferCancel(handleTransferCancel);
                tranInterp.registerForTransferComplete(handleTransferComplete);
                tranInterp.registerForTransferFile(handleTransferFile);
                tranInterp.registerForTransferProgress(handleTransferProgress);
            }
            else
            {
                logPanel.logError("Transfer Interpreter has not been initialized");
            }
        }
        #endregion

        #region Transfer Event Handlers
        /// <summary>
        /// Event handler called for transfer start
        /// Handles UI updates for transfer start event
        /// </summary>
        private void handleTransferStart(string tID)
        {
            // All four id-based handlers share this pattern: do nothing without a window handle,
            // re-enter on the UI thread when called from another thread, and log any exception
            // instead of letting it escape to the caller.
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Forms created on the main thread require a call to Invoke() when
                    // being referenced from another thread
                    if (InvokeRequired)
                    {
                        try
                        {
                            // Invoke blocks the calling thread until this same method has run
                            // again on the UI thread, where InvokeRequired is false and the else
                            // branch runs.
                            Invoke(new InvokeWith_Str(handleTransferStart), new object[] { tID });
                        }
                        catch (Exception e)
                        {
                            logPanel.logDebug("invoke handleTransferStart " + transferState + " exception: " + e.Message);
                        }
                    }
                    else
                    {
                        // A start is ignored while a transfer id is tracked, so a start arriving
                        // during an ongoing transfer does not reset the display.
                        if (!hasExited && (currTransferID == string.Empty))
                        {
                            logPanel.logTrace("***Handling transfer start event***");
                            // A start while TRANSFERRING or PAUSED leaves the state and display
                            // alone; otherwise the panel clears the transfer controls, hides the
                            // status text and shows the spinner until progress arrives.
                            if (!(transferState == TransferState.TRANSFERRING) && !(transferState == TransferState.PAUSED))
                            {
                                changeInterfaceToInitial_Fn();
                                hideMainLabel();
                                spinnerController_Fn(true);
                                transferState = TransferState.STARTED;
                            }
                            logPanel.logTrace("Transfer State: " + transferState);
                        }
                    }
                }
            }
            catch (Exception)
            {
                logPanel.logInfo("handleTransferStart-Form is already closed.");
            }
        }

        /// <summary>
        /// Event handler called for transfer failures
        /// Handles UI updates for transfer fail event
        /// </summary>
        private void handleTransferFail(string tID)
        {
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Forms created on the main thread require a call to Invoke() when
                    // being referenced from another thread
                    if (InvokeRequired)
                    {
                        try
                        {
                            Invoke(new InvokeWith_Str(handleTransferFail), new object[] { tID });
                        }
                        catch (Exception e)
                        {
                            logPanel.logDebug("invoke handleTransferFail " + transferState + " exception: " + e.Message);
                        }
                    }
                    else
                    {
                        if (!hasExited)
                        {
                            // Clearing the id lets the next start event and the next progress
                            // event claim a new transfer.
                            currTransferID = string.Empty;
                            // In DISCONNECTED or PAUSED a failure changes nothing except the
                            // cleared id.
                            if (!(transferState == TransferState.DISCONNECTED) && !(transferState == TransferState.PAUSED))
                            {
                                logPanel.logTrace("***Handling transfer failed event***");
                                logPanel.logError("Transfer failed!");

                                // Without a connection the display is left as is, yet the state
                                // still becomes FAILED.
                                if (hasInternet)
                                {
                                    changeTrayIconStatus(trayPicIdle, "Waiting for changes");
                                    changeInterfaceToInitial_Fn();
                                    spinnerController_Fn(false);
                                    changeMainLabelText("Waiting for changes");
                                }

                                transferState = TransferState.FAILED;
                            }
                            logPanel.logTrace("Transfer State: " + transferState);
                        }
                    }
                }
            }
            catch (Exception s)
            {
                logPanel.logDebug("handleTransferFail " + transferState + " exception: " + s.Message);

            }
        }

        /// <summary>
        /// Event handler called for transfer cancellations
        /// Handles UI updates for transfer cancel event
        /// </summary>
        private void handleTransferCancel(string tID)
        {
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Forms created on the main thread require a call to Invoke() when
                    // being referenced from another thread
                    if (InvokeRequired)
                    {
                        try
                        {
                            Invoke(new InvokeWith_Str(handleTransferCancel), new object[] { tID });
                        }
                        catch (Exception e)
                        {
                            logPanel.logDebug("invoke handleTransferCancel " + transferState + " exception: " + e.Message);
                        }
                    }
                    else
                    {
                        if (!hasExited)
                        {
                            // Cleared before the state test, so even in DISCONNECTED or PAUSED the
                            // next transfer can be tracked.
                            currTransferID = string.Empty;
                            logPanel.logTrace("***Handling transfer cancel event***");
                            if (!(transferState == TransferState.DISCONNECTED) && !(transferState == TransferState.PAUSED))
                            {
                                // Same rule as for failure: the display resets only with a
                                // connection, while the state becomes CANCELLED either way.
                                if (hasInternet)
                                {
                                    changeTrayIconStatus(trayPicIdle, "Waiting for changes");
                                    spinnerController_Fn(false);
                                    changeInterfaceToInitial_Fn();
                                    changeMainLabelText("Waiting for changes");
                                }
                                transferState = TransferState.CANCELLED;
                            }
                            logPanel.logTrace("Transfer State: " + transferState);
                        }
                    }
                }
            }
            catch (Exception s)
            {
                logPanel.logDebug("handleTransferCancel " + transferState + " exception: " + s.Message);
            }
        }

        /// <summary>
        /// Event handler called for transfer completions
        /// Handles UI updates for when transferState is completed
        /// </summary>
        private void handleTransferComplete(string tID, string bytesTransferred)
        {
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Forms created on the main thread require a call to Invoke() when
                    // being referenced from another thread
                    if (InvokeRequired)
                    {
                        try
                        {
                            Invoke(new InvokeWith_Str_Str(handleTransferComplete), new object[] { tID, bytesTransferred });
                        }
                        catch (Exception e)
                        {
                            logPanel.logDebug("invoke handleTransferComplete " + transferState + " exception: " + e.Message);
                        }
                    }
                    else
                    {
                        if (!hasExited)
                        {
                            // Completions for other transfers are ignored. The id is set by file
                            // events or by the first progress event.
                            if (tID == currTransferID)
                            {
                                currTransferID = string.Empty;
                                if (!(transferState == TransferState.DISCONNECTED) && !(transferState == TransferState.PAUSED))
                                {
                                    logPanel.logTrace("***Handling transfer complete event***");

                                    changeTrayIconStatus(trayPicIdle, "Waiting for changes");
                                    // Only the exact string "0" is treated as nothing transferred;
                                    // for example, "0" keeps the previous last-transfer time,
                                    // while "512" stamps the current time for the idle label.
                                    if (bytesTransferred != "0") timeLastTransfer = DateTime.Now;
                                    changeInterfaceToInitial_Fn();
                                    spinnerController_Fn(false);
                                    changeMainLabelText("Waiting for changes");

                                    transferState = TransferState.COMPLETED;
                                    logPanel.logTrace("Transfer State: " + transferState);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception w)
            {
                logPanel.logDebug("handleTransferComplete " + transferState + " exception: " + w.Message);
            }
        }

        /// <summary>
        /// Event handler called for transfer file
        /// Handles UI updates for the file being transferred
        /// </summary>
        private void handleTransferFile(string fullPath, string tID)
        {

            try
            {
                if (IsHandleCreated)
                {
                    // Unlike the other handlers this always queues the work with BeginInvoke, even
                    // on the UI thread, so the caller never waits for the icon lookup.
                    this.BeginInvoke(new InvokeWith_Str_Str(handleTransferFile_Fn), new object[] { fullPath, tID });
                }

            }
            catch (Exception x)
            {
                logPanel.logDebug("invoke handleTransferFile " + transferState + " exception: " + x.Message);
            }

        }

        private void handleTransferFile_Fn(String fullPath, String tID)
        {
            if (!hasExited)
            {
                // The file event claims the current transfer id, so the matching completion will
                // later be honoured.
                currTransferID = tID;

                string fileName = "";

                // don't show path name if cloud folder not configured
                if (userConfig.getFolder() != string.Empty)
                {
                    // Takes the part after the last '/' or, failing that, the last '\'. For
                    // example, "C:\in\a.txt" gives pos 5 and then "a.txt". A bare name is kept
                    // whole.
                    int pos = fullPath.LastIndexOf("/");
                    // '\' is looked for only when the path has no '/', so "x/y\z.txt" yields
                    // "y\z.txt".
                    if (pos < 0)
                    {
                        pos = fullPath.LastIndexOf("\\");

                        if (pos < 0)
                            pos = -1;
                    }

                    fileName = fullPath.Substring(pos + 1);
                }
                else
                {
                    // Placeholder shown while no folder is configured, instead of any part of the
                    // path.
                    fileName = "File Name";
                }
                changeFileNameText(fileName);
                // The full path, not the trimmed name, is used so the file's associated icon can
                // be read from disk.
                changeFileTypeIcon_Fn(fullPath);
                logPanel.logTrace("***Handling transfer pre-file event*** File Name: " + fileName);
            }
        }
        /// <summary>
        /// Event handler called for transfer progress
        /// Handles UI updates for when transferState is updated
        /// </summary>
        private void handleTransferProgress(AppTransferProgressEvent evt)
        {
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Forms created on the main thread require a call to Invoke() when
                    // being referenced from another thread
                    if (InvokeRequired)
                    {
                        // while paused the engine fires a transfer progress event and a transfer start event
                        // cause problem.
                        try
                        {
                            Invoke(new InvokeWith_Evt(handleTransferProgress), new object[] { evt });
                        }
                        catch (Exception e)
                        {
                            logPanel.logDebug("invoke handleTransferProgress " + transferState + " exception: " + e.Message);
                        }
                    }
                    else
                    {
                        if (!hasExited)
                        {
                            logPanel.logTrace("***Handling transfer progress event***");
                            if (hasInternet)
                            {
                                if (currTransferID == string.Empty)
                                {
                                    // The first progress event seen with no tracked transfer
                                    // adopts its id as the current one.
                                    currTransferID = evt.getTransferId().toString();
                                }

                                // CD-11100 Workaround
                                // Make sure when PAUSED that the state doesn't automatically transition to STARTED
                                if (currTransferID == evt.getTransferId().toString())
                                {
                                    // Zero bytes done out of zero total is read as a pause, and
                                    // such events change nothing.
                                    Boolean paused = (evt.getBytesTransferred() == 0) && (evt.getTotalBytes() == 0);
                                    if (!paused)
                                    {
                                        // The first progress event only moves the state; only
                                        // events arriving while already TRANSFERRING redraw the
                                        // bytes, progress and time remaining.
                                        if (!(transferState == TransferState.TRANSFERRING))
                                        {
                                            // An empty file name means no file event has been
                                            // shown since the controls were last reset, so the
                                            // spinner stays up and the state is not yet changed.
                                            if (filenameLabel.Text == string.Empty && !(transferState == TransferState.PAUSED))
                                            {
                                                hideMainLabel();
                                                spinnerController_Fn(true);
                                                logPanel.logTrace("Synchronizing message, filename empty");
                                            }
                                            else if (!(transferState == TransferState.PAUSED))
                                            {
                                                // From here the next non-paused progress event for
                                                // this id takes the update branch below.
                                                transferState = TransferState.TRANSFERRING;
                                            }
                                        }
                                        else
                                        {
                                            // The tray tooltip text follows the configured
                                            // direction: "Uploading files" when it equals
                                            // UserConfig.UPLOAD, otherwise "Downloading files".
                                            string direction = userConfig.transferDirection == UserConfig.UPLOAD ? "Uploading files" : "Downloading files";
                                            // A null icon is how changeTrayIconStatus is told an
                                            // animated, in-progress status begins.
                                            changeTrayIconStatus(null, direction);
                                            spinnerController_Fn(false);

                                            if (evt != null)
                                            {
                                                string formatedBytes = _byteFormatter.formatByteString(evt.getBytesTransferred(), evt.getTotalBytes(), 0);
                                                string timeRemaining =  timFormat.formatTime(evt.getEstTimeRemaining());
                                                logPanel.logDebug("Updating UI + byteStr = " + formatedBytes + ", percentComplete = "
                                                                        + evt.getPercentComplete() + ", timeRemaining = " + timeRemaining);
                                                // The percentage is passed unchanged;
                                                // showTransferProgressInterface caps it at 100.
                                                changeInterfaceToTransfer_Fn(formatedBytes, evt.getPercentComplete(),
                                                                                                        timeRemaining);
                                            }
                                            else
                                            {
                                                logPanel.logError("TransferProgress event is null");
                                            }
                                        }
                                        logPanel.logTrace("Transfer State: " + transferState);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception p)
            {
                logPanel.logDebug("handleTransferProgress exception: " + p.Message);
            }
        }
        #endregion

        #region Updating Panel Visuals

        #region Miscellaneous UI updates
        /// <summary>
        /// shows message when hot folder is inaccessible
        /// </summary>
        private void showFolderInvalid()
        {
            string hotFolderInvalidMsg;

            // Any direction other than UPLOAD gets the destination-folder wording.
            if (userConfig.transferDirection == UserConfig.UPLOAD)
            {
                hotFolderInvalidMsg = "Hot folder is inaccessible.";
            }
            else
            {
                hotFolderInvalidMsg = "Destination folder is inaccessible.";
            }

            // The alert icon marks the error in the tray as well as in the status label.
            changeTrayIconStatus(trayPicAlert, hotFolderInvalidMsg);
            spinnerController_Fn(false);
            changeMainLabelText(hotFolderInvalidMsg);
        }

        /// <summary>
        /// changes the UI to the initial visual state - controls that indicate
        /// no transfers are happening
        /// </summary>
        private void changeInterfaceToInitial_Fn()
        {
            // Hiding first clears the file name and zeroes the bar; showing then restores the
            // status label and recomputes the idle time text.
            hideTransferProgressInterface();
            showInitialInterface();
        }

        /// <summary>
        /// changes the UI to the transfer visual state - controls that indicate
        /// transfers are currently happening
        /// </summary>
        private void changeInterfaceToTransfer_Fn(string formatedBytes, int progress, string timeRemaining)
        {
            logPanel.logTrace("Changing to transfer interface");
            // Only the status label is hidden; timeLabel stays visible because it now carries the
            // time remaining.
            hideInitialInterface();
            showTransferProgressInterface(formatedBytes, progress, timeRemaining);
        }

        /// <summary>
        /// Hides UI controls
        /// </summary>
        private void hideTransferProgressInterface()
        {
            try
            {
                // The catch keeps a failed hide from stopping the caller; this also runs in the
                // constructor, before the form is shown.
                folderIconBox.Hide();
                filenameLabel.Hide();
                // Clearing the file name here is what makes the progress handler wait for a new
                // file event before entering TRANSFERRING.
                changeFileNameText(string.Empty);
                bytesLabel.Hide();
                // Reset before hiding so the next transfer starts from an empty bar.
                progressBar.Value = 0;
                progressBar.Hide();
            }
            catch (Exception w)
            {
                logPanel.logDebug("hideTransferProgressInterface exception: " + w.Message);
            }
        }

        /// <summary>
        /// Hides UI controls
        /// </summary>
        private void hideInitialInterface()
        {
            logPanel.logTrace("Hiding initial interface");
            statusLabel.Hide();
        }

        /// <summary>
        /// Show initial UI controls
        /// </summary>
        private void showInitialInterface()
        {
            statusLabel.Show();
            // The time label is shared: it shows the time remaining during transfers and the time
            // since the last transfer when idle.
            changeTimeLabelText_Fn();
        }


        /// <summary>
        /// Changes the time label with the time that has ellapsed since last transfer
        /// </summary>
        private void changeTimeLabelText_Fn()
        {
            // Empty until a transfer that moved bytes has completed; after that it shows the
            // interval from timeLastTransfer to now, formatted by TimeFormatter.
            timeLabel.Text = isInitialTime() ? "" : timFormat.calculateTimeInterval(DateTime.Now, timeLastTransfer);
        }

        private Boolean isInitialTime()
        {
            return timeLastTransfer == INITIAL_TIME;
        }

        /// <summary>
        /// Changes the text on UI controls found in the "transfer" state of the UI, along
        /// with making them visible
        /// </summary>
        private void showTransferProgressInterface(string formatedBytes, int progress, string timeRemaining)
        {
            logPanel.logTrace("Showing transfer interface");

            // Values above 100 are capped, e.g. 104 becomes 100. Values below 0 are not changed,
            // and ProgressBar.Value throws ArgumentOutOfRangeException outside its default 0 to
            // 100 range; the progress handler's catch then logs it.
            if (progress > 100)
            {
                progress = 100;
            }

            bytesLabel.Text = formatedBytes;
            timeLabel.Text = timeRemaining;
            progressBar.Value = progress;

            folderIconBox.Show();
            filenameLabel.Show();
            bytesLabel.Show();
            progressBar.Show();

        }

        /// <summary>
        /// Shows the progress spinner .gif image
        /// </summary>
        private void showSpinner()
        {
            logPanel.logTrace("Showing spinner");
            // Refresh repaints the picture box at once instead of waiting for the next paint
            // message.
            spinnerPicBox.Show();
            spinnerPicBox.Refresh();
            // The spinner is shown before its animation starts and, in hideSpinner, hidden before
            // it stops.
            panelAnims.spinner.startAnimation(15);
        }

        /// <summary>
        /// Hides the progress spinner .gif image
        /// </summary>
        private void hideSpinner()
        {
            logPanel.logTrace("Hiding spinner");
            spinnerPicBox.Hide();
            spinnerPicBox.Refresh();
            panelAnims.spinner.stopAnimation();
        }

        /// <summary>
        /// Shows/hides spinner as appropriate
        /// </summary>
        private void spinnerController_Fn(bool show)
        {
            logPanel.logTrace("Spinner controller");
            // While the form is hidden the request is dropped, so the spinner's visibility and
            // animation are left untouched.
            if (Visible)
            {
                if (show)
                {
                    showSpinner();
                }
                else
                {
                    hideSpinner();
                }
            }
        }

        /// <summary>
        /// Time Interval decrements time that pass since last transfer
        /// </summary>
        private void timeIntervalCallBack(Object stateInfo)
        {
            // Runs on a thread-pool thread for System.Threading.Timer, hence the Invoke below; any
            // exception, including one raised when there is no window handle, is logged.
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (!hasExited)
                {
                    // Skipped during a transfer so the periodic refresh does not overwrite the
                    // time remaining.
                    if (hasInternet && (transferState != TransferState.TRANSFERRING))
                    {
                        Invoke(new InvokeWithoutArgs(changeTimeLabelText_Fn));
                    }
                }
            }
            catch (Exception w)
            {
                logPanel.logDebug("timeIntervalCallBack exception: " + w.Message);
            }
        }

        /// <summary>
        /// Records a tray icon status change - a "null" icon marks the
        /// start of the icon animation
        /// </summary>
        private void changeTrayIconStatus(Icon icon, string toolTipText)
        {
            try
            {
                // check also that only one instance of the CSA is open
                // otherwise an exception can be thrown here while the form is closing
                if (IsHandleCreated)
                {
                    // Off the UI thread the call is queued with BeginInvoke, and the caller does
                    // not wait for it.
                    if (InvokeRequired)
                    {
                        this.BeginInvoke(new InvokeWith_Icon_Str(changeTrayIconStatus), new object[] { icon, toolTipText });
                    }
                    else
                    {
                        // On the UI thread the call writes a trace entry: a null icon is logged as
                        // the start of the icon animation, any other icon as its end.
                        if (icon == null)
                        {
                            logPanel.logTrace("starting icon animation");
                        }
                        else
                        {
                            logPanel.logTrace("stopping icon animation");
                        }
                    }
                }
            }
            catch (Exception)
            {
                logPanel.logTrace("changeTrayIconStatus-Form is already closed.");
            }
        }

        /// <summary>
        /// Changes the status label with given text
        /// </summary>
        private void changeMainLabelText(string str)
        {
            // Also makes the label visible, undoing hideMainLabel, and refreshes it so the text
            // shows at once.
            statusLabel.Text = str;
            statusLabel.Visible = true;
            statusLabel.Refresh();
        }

        /// <summary>
        /// Hides the main status label
        /// </summary>
        private void hideMainLabel()
        {
            statusLabel.Text = "";
            statusLabel.Visible = false;
        }

        /// <summary>
        /// Changes the file name label
        /// </summary>
        private void changeFileNameText(string fileName)
        {
            // Long names are cut with an ellipsis to fit the 210-pixel label.
            filenameLabel.AutoEllipsis = true;
            // An empty name clears the label; any other name is logged and shown.
            if (fileName == string.Empty)
            {
                filenameLabel.Text = string.Empty;
            }
            else if (fileName.Length > 0)
            {
                logPanel.logDebug("Changing file name + filename = " + fileName);
                filenameLabel.Text = fileName;
            }
        }

        /// <summary>
        /// Opens the configured folder in Explorer
        /// </summary>
        private void showSelectFolderDialog()
        {
            // Runs on the worker thread started by hotFolderBtn_Click, so each UI change below
            // goes through Invoke.
            if (userConfig.transferDirection != "")
            {
                if (PathEdit.pathReachable(userConfig.getFolder()))
                {
                    // The spinner started by the button click is turned off once the folder is
                    // known to be reachable.
                    Invoke(new InvokeWith_Bool(spinnerController_Fn), new object[] { false });

                    try
                    {
                        var folder = userConfig.getFolder();
                        Char delimiter = Path.DirectorySeparatorChar;
                        // A trailing separator is appended before resolving, e.g. "D:\data"
                        // becomes "D:\data\", so the folder itself is opened.
                        string path = Path.GetFullPath(folder + delimiter);
                        System.Diagnostics.Process.Start(path);
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                        // The directory path may have only whitespace
                        // or any other things the Explorer doesn't like
                        // (e.g. "\.C:")
                        Invoke(new InvokeWithoutArgs(showFolderInvalid));
                    }
                    catch (Exception e)
                    {
                        logPanel.logDebug("Unexpected failure in showSelectFolderDialog() with '" + userConfig.getFolder() +
                                          "' :: " + e.Message);
                        // Other failures are logged and rethrown on the worker thread.
                        throw;
                    }

                }
                else
                {
                    // An unreachable folder shows the same alert as an Explorer failure.
                    Invoke(new InvokeWithoutArgs(showFolderInvalid));
                }

                // In every case where the direction is set, the panel is hidden after the attempt,
                // reached or not.
                Invoke(new InvokeWithoutArgs(Hide));
            }
        }

        /// <summary>
        /// Disposes of the specific folder icon for a given file
        /// </summary>
        private void disposeOfFileIcon()
        {
            // The null check and reset make repeated calls harmless; several failure paths below
            // call it again.
            if (fileIcon != null)
            {
                fileIcon.Dispose();
                fileIcon = null;
            }
        }

        /// <summary>
        /// Changes the file type icon
        /// </summary>
        private void changeFileTypeIcon_Fn(string fullPath)
        {
            logPanel.logTrace("Changing file icon");

            //First free any unmanaged resources to be safe
            disposeOfFileIcon();
            // The bitmap shown until now is released once a new one replaces it, at the end.
            Image oldIconImage = folderIconBox.Image;

            //Try to get Icon associated for each file in transfer. The associated icon will be the first icon/image 
            //in a file -- it may be different from what you see in windows explorer which does attempts to get the best image.
            IntPtr hIcon = new System.IntPtr(0);

            if (fullPath.Length > 0)
            {
                try
                {
                    // The managed lookup is tried first; on any exception the shell32 call below
                    // gets the same path.
                    fileIcon = Icon.ExtractAssociatedIcon(fullPath);
                }
                catch (Exception)
                {
                    try
                    {
                        uicon = 0;
                        // The shared StringBuilder is emptied before each use, since it persists
                        // across calls.
                        strB.Length = 0;

                        try
                        {
                            strB.Append(fullPath);
                            hIcon = ExtractAssociatedIcon(Handle, strB, out uicon);
                            // Icon.FromHandle does not take ownership of the handle, which is why
                            // hIcon is released with DestroyIcon further down.
                            fileIcon = Icon.FromHandle(hIcon);
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            logPanel.logTrace("Failed to obtain file icon; StringBuilder: file path out of range");
                            disposeOfFileIcon();
                        }
                    }
                    catch (Exception)
                    {
                        logPanel.logTrace("Failed to obtain file icon");
                        disposeOfFileIcon();
                    }
                }
            }

            // The picture box is resized to the icon and given a bitmap copy, so the display does
            // not depend on fileIcon afterwards.
            if (fileIcon != null)
            {
                try
                {
                    folderIconBox.SizeMode = PictureBoxSizeMode.CenterImage;
                    folderIconBox.Size = fileIcon.Size;
                    folderIconBox.Image = fileIcon.ToBitmap();
                }
                catch (Exception)
                {
                    logPanel.logTrace("Failed to apply valid file icon");
                    disposeOfFileIcon();
                }
            }
            // If no icon was found or it could not be applied, the Windows logo system icon is
            // shown instead.
            if (fileIcon == null)
            {
                try
                {
                    folderIconBox.Size = SystemIcons.WinLogo.Size;
                    folderIconBox.Image = SystemIcons.WinLogo.ToBitmap();
                }
                catch (Exception)
                {
                    logPanel.logTrace("Failed to apply default icon");
                }
            }

            // Only a handle actually returned by the shell32 call is released; hIcon stays zero
            // when the managed lookup succeeded.
            if (!hIcon.Equals(IntPtr.Zero))
            {
                DestroyIcon(hIcon);
            }

            // The old bitmap is disposed only when it was actually replaced, never the image still
            // on display.
            if (oldIconImage != null && oldIconImage != folderIconBox.Image)
            {
                oldIconImage.Dispose();
            }
        }
        /// <summary>
        /// Returns an icon handle for the file at the given path; the StringBuilder carries the
        /// path in, and the out value receives an icon index.
        /// </summary>
        [DllImport("shell32.dll")]
        static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, StringBuilder lpIconPath, out ushort lpiIcon);

        /// <summary>
        /// Frees an icon handle obtained from the shell32 call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        extern static bool DestroyIcon(IntPtr handle);

        /// <summary>
        /// The file icon currently shown; disposed and replaced on each file event.
        /// </summary>
        private Icon fileIcon = null;
        /// <summary>
        /// Receives the icon index from the shell32 call; reset before each call.
        /// </summary>
        private ushort uicon = 0;
        private StringBuilder strB = new StringBuilder(512); // MAX_PATH characters
        #endregion

        #region Timer methods
        /// <summary>
        /// creates the timer used to update the time since last transfer
        /// </summary>
        private void startTimer()
        {
            // Create an AutoResetEvent to signal the timeout threshold in the timer
            // callback has been reached.
            autoEvt = new AutoResetEvent(true);

            // First callback runs immediately (delay 0), then every 60,000 ms; the initially
            // signalled AutoResetEvent is passed as the callback state.
            handlerTimer = new System.Threading.Timer(timeIntervalCallBack, autoEvt,
                                                      0,   //CallBack Start Delay
                                                      1 * 60 * 1000); //One Minute
        }
        #endregion

        #endregion

        #region Show/Hide Form Option
        /// <summary>
        /// OnLoad/OnActivated/OnDeactivated are called when the form is displayed
        /// used to hide the taskbar icon for the form
        /// </summary>
        protected override void OnLoad(EventArgs evt)
        {
            // The work is kept in the public OnLoad_fn so it can also be invoked directly.
            OnLoad_fn(evt);
        }

        public void OnLoad_fn(EventArgs evt)
        {
            // The form starts hidden and appears only through showPanel.
            Hide();
            // Reading Handle makes the arrow window create its native window during load.
            IntPtr hWnd = arrowWin.Handle;

            // Keeps the pop-up out of the taskbar.
            this.ShowInTaskbar = false;
            toggleSettingsMenu = false;
            base.OnLoad(evt);
            spinnerController_Fn(true);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
        }
        protected override void OnDeactivate(EventArgs e)
        {
            // The vector from the cursor to the tray icon position recorded by showPanel.
            Point distanceBetweenClick = new Point(iconPos.X - Cursor.Position.X, iconPos.Y - Cursor.Position.Y);//Distance between taskbar icon and new clck location
            // A deactivation with the cursor within 17 (as measured by MathUtils.magnitude) of the
            // tray icon leaves the panel open and skips base.OnDeactivate; farther away, the
            // spinner, arrow and panel are hidden.
            if (MathUtils.magnitude(distanceBetweenClick) > 17) {
                hideSpinner();
                arrowWin.Hide();
                Hide();
                base.OnDeactivate(e);
                toggleSettingsMenu = false;
            }
        }

        /// <summary>
        /// Add a drop shadow to the Panel
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Called when the window is created, so the style bit is part of the window from
                // the start.
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= dropshadow;
                return cp;
            }
        }

        /// <summary>
        /// Sets controls visible
        /// </summary>
        private void setControlsVisible()
        {
            hotFolderBtn.Visible = true;
            hotFolderBtn.Enabled = true;
            settingsBtn.Visible = true;
            settingsBtn.Enabled = true;

            // The condition holds for every state except PAUSED, and inside it the PAUSED test
            // always passes, so opening the panel in any other state clears the transfer controls,
            // shows the spinner and sets "Trying to connect...".
            if (transferState == TransferState.STARTED || !(transferState == TransferState.PAUSED))
            {
                changeInterfaceToInitial_Fn();
                hideMainLabel();
                spinnerController_Fn(true);
                if (!(transferState == TransferState.PAUSED)) timeLabel.Text = "Trying to connect...";
            }
        }

        /// <summary>
        /// Shows or hides the panel and arrow window
        /// </summary>
        public void showPanel()
        {
            // Acts as a toggle: an open panel is hidden, a hidden one is positioned and shown.
            if (!Visible)
            {
                // Stored for OnDeactivate, which measures clicks against this point.
                iconPos = panelPosition.getTrayIconPosition();

                arrowWin.Width = arrowWin.arrowWidth;
                arrowWin.Height = arrowWin.arrowHeight;

                //Rotate and place panel acording to taskbar's location
                TaskbarLocation tbLoc = panelPosition.getTaskbarLocation();
                // The arrow image is rotated to match the taskbar edge before the positions are
                // computed.
                arrowWin.rotateImage(tbLoc);

                Location = panelPosition.getPanelPosition(iconPos, Size);
                // The arrow's position depends on its size, so Width and Height are set first.
                arrowWin.Location = panelPosition.getArrowPosition(iconPos, arrowWin.Size, arrowWin.Padding);

                // Shown before setControlsVisible so spinnerController_Fn sees Visible as true and
                // starts the spinner.
                Show();
                
                arrowWin.Show();
                setControlsVisible();
                // TopMost and Activate bring the panel in front; a later deactivation goes through
                // OnDeactivate.
                TopMost = true;

                Activate();
            }
            else
            {
                // Stops the spinner animation before hiding, unlike hidePanel.
                hideSpinner();
                Hide();
                arrowWin.Hide();
            }
        }
        #endregion

        #region Button Event Handlers

        /// <summary>
        /// HotFolderButton click handler
        /// </summary>
        private void hotFolderBtn_Click(Object sender, EventArgs evt)
        {
            // The spinner is shown at once; showSelectFolderDialog turns it off from the worker
            // thread.
            spinnerController_Fn(true);
            // The folder check and Process.Start run off the UI thread, so the panel keeps
            // repainting while they run.
            Thread folderSelect = new System.Threading.Thread(() => showSelectFolderDialog());
            folderSelect.Start();
        }

        private void settingsBtn_Click(Object sender, MouseEventArgs evt)
        {
            // A left click with the flag clear opens the menu just below the button (20 pixels
            // down); any other click only clears the flag.
            if (evt.Button == MouseButtons.Left && !toggleSettingsMenu)
            {
                int posX = 0;
                int posY = 20;

                settingMenu.Show(settingsBtn, new Point(posX, posY));
                toggleSettingsMenu = true;
            }
            else
            {
                toggleSettingsMenu = false;
            }
        }

        /// <summary>
        /// Checks the read or write permission for the selected folder
        /// </summary>
        private Boolean checkPermission()
        {
            Boolean hasPermission;
            // Uploads need read access to the hot folder; every other direction needs write access
            // to the destination folder.
            if (userConfig.transferDirection == UserConfig.UPLOAD)
            {
                hasPermission = PermissionChecker.hasReadPermission(userConfig.hotFolder);
            }
            else
            {
                hasPermission = PermissionChecker.hasWritePermission(userConfig.destFolder);
            }
            return hasPermission;
        }

        /// <summary>
        /// shows message when hot folder is permission denied
        /// </summary>
        private void showPermissionDeny()
        {

            // Uses a modal message box, unlike showFolderInvalid, which reports through the status
            // label and tray.
            if (userConfig.transferDirection == UserConfig.UPLOAD)
            {
                MessageBox.Show("Hot folder is inaccessible.", "Bramevo App");
            }
            else
            {
                MessageBox.Show("Destination folder is inaccessible.", "Bramevo App");
            }
        }

        /// <summary>
        /// Changes mouse cousor when hoving a button
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if sender is not a Button.
            Button btn = (Button)sender;
            btn.Cursor = Cursors.Hand;
        }

        /// <summary>
        /// Changes visibility to false
        /// </summary>
        public void hidePanel()
        {
            // Hides the form and the arrow window; the spinner animation is not stopped here.
            Hide();
            arrowWin.Hide();
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Initialize components
        /// </summary>
        private void InitializeComponent()
        {
            this.statusLabel = new System.Windows.Forms.Label();
            this.bytesLabel = new System.Windows.Forms.Label();
            this.filenameLabel = new System.Windows.Forms.Label();
            this.folderIconBox = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.spinnerPicBox = new System.Windows.Forms.PictureBox();
            this.timeLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.folderIconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // statusLabel
            // 
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.ForeColor = System.Drawing.Color.Black;
            this.statusLabel.Location = new System.Drawing.Point(0, 40);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(291, 30);
            this.statusLabel.TabIndex = 0;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // bytesLabel
            // 
            this.bytesLabel.BackColor = System.Drawing.Color.Transparent;
            this.bytesLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bytesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.bytesLabel.Location = new System.Drawing.Point(68, 93);
            this.bytesLabel.Name = "bytesLabel";
            this.bytesLabel.Size = new System.Drawing.Size(158, 13);
            this.bytesLabel.TabIndex = 8;
            this.bytesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // filenameLabel
            // 
            this.filenameLabel.BackColor = System.Drawing.Color.Transparent;
            this.filenameLabel.Font = new System.Drawing.Font("Arial", 9.75F);
            this.filenameLabel.Location = new System.Drawing.Point(66, 41);
            this.filenameLabel.Name = "filenameLabel";
            this.filenameLabel.Size = new System.Drawing.Size(210, 16);
            this.filenameLabel.TabIndex = 9;
            // 
            // folderIconBox
            // 
            this.folderIconBox.BackColor = System.Drawing.Color.Transparent;
            this.folderIconBox.ImageLocation = "";
            this.folderIconBox.Location = new System.Drawing.Point(26, 32);
            this.folderIconBox.Name = "folderIconBox";
            this.folderIconBox.Size = new System.Drawing.Size(32, 32);
            this.folderIconBox.TabIndex = 10;
            this.folderIconBox.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.White;
            this.progressBar.Location = new System.Drawing.Point(12, 75);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(267, 11);
            this.progressBar.Step = 1;
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar.TabIndex = 14;
            // 
            // spinnerPicBox
            // 
            this.spinnerPicBox.BackColor = System.Drawing.Color.Transparent;
            this.spinnerPicBox.InitialImage = null;
            this.spinnerPicBox.Location = new System.Drawing.Point(129, 41);
            this.spinnerPicBox.Name = "spinnerPicBox";
            this.spinnerPicBox.Size = new System.Drawing.Size(32, 32);
            this.spinnerPicBox.TabIndex = 15;
            this.spinnerPicBox.TabStop = false;
            this.spinnerPicBox.Visible = false;
            // 
            // timeLabel
            // 
            this.timeLabel.BackColor = System.Drawing.Color.Transparent;
            this.timeLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.timeLabel.Location = new System.Drawing.Point(6, 88);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(164, 23);
            this.timeLabel.TabIndex = 16;
            this.timeLabel.Text = "";
            this.timeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Panel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Red;
            this.BackgroundImage = global::SolnoLio.Properties.Resources.background;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(290, 114);
            this.ControlBox = false;
            this.Controls.Add(this.spinnerPicBox);
            this.Controls.Add(this.bytesLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.folderIconBox);
            this.Controls.Add(this.filenameLabel);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Panel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TransparencyKey = System.Drawing.Color.Red;
            ((System.ComponentModel.ISupportInitialize)(this.folderIconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinnerPicBox)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Dispose of resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose handles the form and its
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Invoke Delegates
        /// <summary>
        /// Delegate types matching the handler signatures, so Invoke and BeginInvoke can call those
        /// handlers on the UI thread.
        /// </summary>
        public delegate void InvokeWith_Icon_Str(Icon ico, string str);
        public delegate void InvokeWith_Evt(AppTransferProgressEvent evt);
        public delegate void InvokeWith_Str_Str(string str, string str2);
        public delegate void InvokeWith_Str(string str);
        public delegate void InvokeWithoutArgs();
        public delegate void InvokeWith_Bool(bool b);
        #endregion
    }
    #endregion //end Panel class
}
