/*
 * Shows a small window that asks the user for files on behalf of one request object, either as a
 * drop target or as a button that hands off to a file picker callback. A caller on any thread
 * records the request as last shown, under a lock, and then marshals to the window's thread, where
 * the view is placed, shown and acknowledged through the ack callback. Dropping files or closing
 * the bubble answers the request: the last-shown record is cleared if it still matches, the window
 * hides, and the result callback gets { FileSelectResult, msg } on a new thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Small borderless window at the bottom right of the primary screen, next to the tray. It
    /// shows either a drop target for files or a button that opens the file picker, always for one
    /// request message. The window is made on the thread that constructs it, which must pump
    /// messages; the show and hide methods may be called from any thread.
    /// </summary>
    public class NotificationBubble : Form
    {
        private System.ComponentModel.IContainer components = null;

        private NotifyIcon                 _notifyIcon;
        private LogDelegateWindows         _log = new LogDelegateWindows("NotificationBubble");

        private System.Windows.Forms.Panel _dragPanel;
        private PictureBox                 _filesPic;
        private Label                      _dragLabel;
        private System.Windows.Forms.Panel _selectPanel;
        private Button                     _selectBtn;
        private Button                     _closeBtn;

        /// <summary>
        /// Each slot holds one handler, so registering replaces the previous one rather than adding
        /// to it. Deregistering sets the slot to null, and every call site copies the slot to a
        /// local and checks it for null before calling.
        /// </summary>
        private EventHandler       _ackCallback;
        private EventHandler       _resultCallback;
        private EventHandler       _filePickerCallback;

        /// <summary>
        /// The request of the bubble on screen. Only used on the window's thread.
        /// </summary>
        private Object             _curMsg;

        /// <summary>
        /// The request of the last bubble shown, until that bubble is answered.
        /// </summary>
        private Object             _lastShownMsg;
        /// <summary>
        /// Guards _lastShownMsg, which showBubble writes on the caller's thread while answerBubble
        /// and getOriginatorForPreviousBubble touch it on other threads.
        /// </summary>
        private readonly Object    _lastShownLock = new Object();

        private const int          _screenEdgeSpace = 10;

        /// <summary>
        /// These delegate types carry the view methods through Control.Invoke.
        /// </summary>
        public delegate void InvokeWithObject(object o);
        public delegate void InvokeWithoutObject();

        public NotificationBubble(NotifyIcon notifyIcon)
        {
            InitializeComponent();

            _notifyIcon = notifyIcon;

            // Drag events go to the control under the cursor, so the panel and both of its
            // children accept drops; otherwise a drop on the picture or the label would be
            // refused.
            registerDragEvents(_dragPanel);
            registerDragEvents(_filesPic);
            registerDragEvents(_dragLabel);

            // The handle is created now so that other threads can Invoke on this window before it
            // is first shown.
            this.CreateHandle();
        }

        public void registerAckCallback(EventHandler cb)
        {
            _ackCallback = cb;
        }

        public void registerResultCallback(EventHandler cb)
        {
            _resultCallback = cb;
        }

        public void registerFilePickerCallback(EventHandler cb)
        {
            _filePickerCallback = cb;
        }

        public void deregisterAckCallback()
        {
            _ackCallback = null;
        }

        public void deregisterResultCallback()
        {
            _resultCallback = null;
        }

        public void deregisterFilePickerCallback()
        {
            _filePickerCallback = null;
        }

        /// <summary>
        /// "" when no bubble has been shown, or when the last one shown has been answered.
        /// </summary>
        public string getOriginatorForPreviousBubble()
        {
            lock (_lastShownLock)
            {
                // A request that is not a SessionMessage gives "", the same as no request.
                SessionMessage msg = _lastShownMsg as SessionMessage;

                return (msg == null || msg.originator == null) ? "" : msg.originator;
            }
        }

        /// <summary>
        /// Shows the drop target for msg, replacing any bubble on screen. Dropped files answer the
        /// result callback with { FileSelectResult, msg }. The ack callback gets { Result, msg }.
        /// </summary>
        public void showDragBubble(object msg)
        {
            showBubble(msg, new InvokeWithObject(showDragBubbleView));
        }

        /// <summary>
        /// Shows the select button for msg; a click calls the file picker callback with msg as
        /// sender.
        /// </summary>
        public void showFileSelectBubble(object msg)
        {
            showBubble(msg, new InvokeWithObject(showFileSelectBubbleView));
        }

        public void hideView()
        {
            try
            {
                // Invoke blocks until hideBubbleView has run on the window's thread. It throws
                // once the handle is gone, which is logged and not passed on.
                if (this.InvokeRequired)
                {
                    this.Invoke(new InvokeWithoutObject(hideBubbleView));
                }
                else
                {
                    hideBubbleView();
                }
            }
            catch (Exception e)
            {
                _log.logInfo("hideView-Bubble is already closed: " + e.Message);
            }
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void showBubble(object msg, InvokeWithObject showView)
        {
            lock (_lastShownLock)
            {
                // This is recorded before the view runs, so getOriginatorForPreviousBubble already
                // reports this request while the call is still being marshaled.
                _lastShownMsg = msg;
            }

            try
            {
                if (this.InvokeRequired)
                {
                    // This call is synchronous: the caller waits until the view is shown and the
                    // ack callback, which runs on the window's thread, has returned.
                    this.Invoke(showView, msg);
                }
                else
                {
                    showView(msg);
                }
            }
            catch (Exception e)
            {
                _log.logError("Showing the bubble failed: " + e.Message);
                // On failure the ack goes out with FAILED from the caller's thread instead of the
                // window's thread.
                notifyAck(FileSelectResult.Result.FAILED, msg);
            }
        }

        private void showDragBubbleView(object msg)
        {
            // Resetting the picture means a new bubble never starts with the files_dragged image.
            _filesPic.Image       = Properties.Resources.files;
            _dragPanel.Visible    = true;
            _selectPanel.Visible  = false;

            showBubbleView(msg);
        }

        private void showFileSelectBubbleView(object msg)
        {
            // A new bubble always starts with the plain button image, not the hovered one.
            _selectBtn.BackgroundImage = Properties.Resources.selectbutton;
            _selectPanel.Visible       = true;
            _dragPanel.Visible         = false;

            showBubbleView(msg);
        }

        private void showBubbleView(object msg)
        {
            // Only the window's thread writes this; answerBubble and selectBtn_Click read it
            // there.
            _curMsg = msg;

            Rectangle workArea = Screen.PrimaryScreen.WorkingArea;
            // With no border, Width and Height equal the client size of 220 by 140. For a work
            // area whose right edge is 1920 and bottom edge is 1040, the window goes to (1920 -
            // 220 - 10, 1040 - 140 - 10) = (1690, 890).
            this.Location      = new Point(
                workArea.Right  - this.Width  - _screenEdgeSpace,
                workArea.Bottom - this.Height - _screenEdgeSpace);

            // ShowWithoutActivation keeps focus in the user's current window, while TopMost and
            // BringToFront put the bubble above the other windows.
            Show();
            this.TopMost = true;
            BringToFront();

            // The OK ack is sent only after Show has returned, on the window's thread.
            notifyAck(FileSelectResult.Result.OK, msg);
        }

        private void hideBubbleView()
        {
            Hide();
        }

        private void notifyAck(FileSelectResult.Result result, object msg)
        {
            EventHandler cb = _ackCallback;
            if (cb != null)
            {
                // The sender carries { result, msg } as an object array; the EventArgs is empty.
                cb(new object[] { result, msg }, new EventArgs());
            }
        }

        /// <summary>
        /// Answers the bubble's request and hides it. The result callback runs on a new thread, as
        /// the picker's does, so it does not hold this window's thread.
        /// </summary>
        private void answerBubble(FileSelectResult.Result dialogResult, string[] paths)
        {
            // The request is copied now, so the callback thread gets this bubble's request even if
            // a later show replaces _curMsg.
            object msg = _curMsg;

            lock (_lastShownLock)
            {
                // This is a reference comparison. If a newer request was shown since this one, the
                // record stays and keeps pointing at the newer one.
                if (_lastShownMsg == msg)
                {
                    _lastShownMsg = null;
                }
            }

            hideBubbleView();

            // A cancel passes an empty array, which gives an empty list.
            StringVec fileList = new StringVec();
            foreach (string path in paths)
            {
                fileList.Add(path);
            }

            FileSelectResult result = new FileSelectResult();
            result.fileList         = fileList;
            result.dialogResult     = dialogResult;

            EventHandler cb = _resultCallback;
            if (cb != null)
            {
                // This is a new foreground thread for each answer, so the process does not exit
                // while the callback is still running.
                Thread thread = new Thread(() => cb(new object[] { result, msg }, new EventArgs()));
                thread.Start();
            }
        }

        private void registerDragEvents(Control control)
        {
            control.AllowDrop  = true;
            control.DragEnter += new DragEventHandler(dropArea_DragEnter);
            control.DragLeave += new EventHandler(dropArea_DragLeave);
            control.DragDrop  += new DragEventHandler(dropArea_DragDrop);
        }

        private void dropArea_DragEnter(Object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Setting the effect to None shows the no-drop cursor,
            // and WinForms then raises no DragDrop.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect        = DragDropEffects.Copy;
                _filesPic.Image = Properties.Resources.files_dragged;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void dropArea_DragLeave(Object sender, EventArgs e)
        {
            _filesPic.Image = Properties.Resources.files;
        }

        private void dropArea_DragDrop(Object sender, DragEventArgs e)
        {
            _filesPic.Image = Properties.Resources.files;

            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            // A drop with no paths is ignored, and the bubble stays up, unanswered.
            if (paths != null && paths.Length > 0)
            {
                answerBubble(FileSelectResult.Result.OK, paths);
            }
        }

        private void selectBtn_Click(Object sender, EventArgs e)
        {
            EventHandler cb = _filePickerCallback;
            if (cb != null)
            {
                // The bubble is neither hidden nor answered here, and _lastShownMsg keeps the
                // request.
                cb(_curMsg, new EventArgs());
            }
        }

        private void closeBtn_Click(Object sender, EventArgs e)
        {
            // Closing answers the request as CANCELLED with an empty file list.
            answerBubble(FileSelectResult.Result.CANCELLED, new string[0]);
        }

        private void selectBtn_MouseEnter(Object sender, EventArgs e)
        {
            _selectBtn.BackgroundImage = Properties.Resources.selectbutton_hovered;
        }

        private void selectBtn_MouseLeave(Object sender, EventArgs e)
        {
            _selectBtn.BackgroundImage = Properties.Resources.selectbutton;
        }

        private void closeBtn_MouseEnter(Object sender, EventArgs e)
        {
            _closeBtn.BackgroundImage = Properties.Resources.close_hovered;
        }

        private void closeBtn_MouseLeave(Object sender, EventArgs e)
        {
            _closeBtn.BackgroundImage = Properties.Resources.close;
        }

        /// <summary>
        /// Closing the window by hand (Alt+F4) counts as the close button, and the window is kept
        /// for later bubbles.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled, which keeps the window and its handle for
            // later Invoke calls; other close reasons go through as usual.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                // A hidden window has no open request, so it sends no second cancel.
                if (this.Visible)
                {
                    answerBubble(FileSelectResult.Result.CANCELLED, new string[0]);
                }
            }
            base.OnFormClosing(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The close button is added first, which puts it at the top of the z-order, above both
        /// panels that fill the window. The select panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._dragPanel = new System.Windows.Forms.Panel();
            this._filesPic = new System.Windows.Forms.PictureBox();
            this._dragLabel = new System.Windows.Forms.Label();
            this._selectPanel = new System.Windows.Forms.Panel();
            this._selectBtn = new System.Windows.Forms.Button();
            this._closeBtn = new System.Windows.Forms.Button();
            this._dragPanel.SuspendLayout();
            this._selectPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._filesPic)).BeginInit();
            this.SuspendLayout();
            // 
            // _dragPanel
            // 
            this._dragPanel.BackColor = System.Drawing.Color.White;
            this._dragPanel.BackgroundImage = Properties.Resources.dragherewindow;
            this._dragPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._dragPanel.Controls.Add(this._filesPic);
            this._dragPanel.Controls.Add(this._dragLabel);
            this._dragPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dragPanel.Name = "_dragPanel";
            // 
            // _filesPic
            // 
            this._filesPic.BackColor = System.Drawing.Color.Transparent;
            this._filesPic.Image = Properties.Resources.files;
            this._filesPic.Location = new System.Drawing.Point(78, 24);
            this._filesPic.Name = "_filesPic";
            this._filesPic.Size = new System.Drawing.Size(64, 64);
            this._filesPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // _dragLabel
            // 
            this._dragLabel.BackColor = System.Drawing.Color.Transparent;
            this._dragLabel.Location = new System.Drawing.Point(10, 96);
            this._dragLabel.Name = "_dragLabel";
            this._dragLabel.Size = new System.Drawing.Size(200, 20);
            this._dragLabel.Text = "Drag files here";
            this._dragLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _selectPanel
            // 
            this._selectPanel.BackColor = System.Drawing.Color.White;
            this._selectPanel.Controls.Add(this._selectBtn);
            this._selectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._selectPanel.Name = "_selectPanel";
            this._selectPanel.Visible = false;
            // 
            // _selectBtn
            // 
            this._selectBtn.BackgroundImage = Properties.Resources.selectbutton;
            this._selectBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._selectBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._selectBtn.FlatAppearance.BorderSize = 0;
            this._selectBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._selectBtn.Location = new System.Drawing.Point(35, 50);
            this._selectBtn.Name = "_selectBtn";
            this._selectBtn.Size = new System.Drawing.Size(150, 40);
            this._selectBtn.Text = "Select files";
            this._selectBtn.UseVisualStyleBackColor = false;
            this._selectBtn.Click += new System.EventHandler(this.selectBtn_Click);
            this._selectBtn.MouseEnter += new System.EventHandler(this.selectBtn_MouseEnter);
            this._selectBtn.MouseLeave += new System.EventHandler(this.selectBtn_MouseLeave);
            // 
            // _closeBtn
            // 
            this._closeBtn.BackColor = System.Drawing.Color.White;
            this._closeBtn.BackgroundImage = Properties.Resources.close;
            this._closeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this._closeBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this._closeBtn.FlatAppearance.BorderSize = 0;
            this._closeBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._closeBtn.Location = new System.Drawing.Point(192, 4);
            this._closeBtn.Name = "_closeBtn";
            this._closeBtn.Size = new System.Drawing.Size(24, 24);
            this._closeBtn.TabStop = false;
            this._closeBtn.Text = "\u00D7";
            this._closeBtn.UseVisualStyleBackColor = false;
            this._closeBtn.Click += new System.EventHandler(this.closeBtn_Click);
            this._closeBtn.MouseEnter += new System.EventHandler(this.closeBtn_MouseEnter);
            this._closeBtn.MouseLeave += new System.EventHandler(this.closeBtn_MouseLeave);
            // 
            // NotificationBubble
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(220, 140);
            this.Controls.Add(this._closeBtn);
            this.Controls.Add(this._dragPanel);
            this.Controls.Add(this._selectPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NotificationBubble";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Bramevo App";
            this.TopMost = true;
            this._dragPanel.ResumeLayout(false);
            this._selectPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._filesPic)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
