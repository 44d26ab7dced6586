using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace SolnoLio
{
    public partial class FileSelectDialog : Form
    {
        protected DialogFactory _dialogFactory = new DialogFactory();
        private LogDelegateWindows _log = new LogDelegateWindows("FileSelectDialog");
        /// <summary>
        /// The single instance is created when the type is first touched. Because the constructor
        /// creates the window handle, the thread that does this owns the form, and it must pump
        /// messages for BeginInvoke and Invoke to run.
        /// </summary>
        private static readonly FileSelectDialog instance = new FileSelectDialog();

        /// <summary>
        /// Initalize a windows form for file select picker window, this form serve as a container 
        /// for FilePicker UI
        /// </summary>
        protected FileSelectDialog()
        {
            // The handle is created before the form is ever shown so that IsHandleCreated is true
            // and BeginInvoke works. Without it, the pickers would skip the request and neither
            // callback would fire.
            this.CreateHandle();
            InitializeComponent();
        }

        public static FileSelectDialog getInstance()
        {
            return instance;
        }
        
        public delegate void InvokeWith3Objects(object o, EventHandler cb1, EventHandler cb2);
        public delegate void InvokeWithoutObject();
        public delegate void InvokeWithObject(object o);
        
        public virtual bool isOpen()
        {
            return _dialogFactory.isOpen();
        }

        public Point getPickerInitPosition()
        {
            // The picker's owner is placed a quarter of the way into the primary working area. For
            // example, a 1920x1040 area gives (480, 260).
            return new Point(Screen.PrimaryScreen.WorkingArea.Width/4, Screen.PrimaryScreen.WorkingArea.Height/4);
        }

        private void createParentWindow()
        {
            // cleanUp any remaining UI
            this.Controls.Clear();
            
            // reset the parent window size
            this.Size = new Size(0,0);

            // set new Postion
            this.Location = getPickerInitPosition();

            // show the window
            Show();

            // set focus
            this.TopMost = true;
            // TopMost is set and Activate is called after Show, so the zero-sized owner comes to
            // the front and the picker opened over it gets focus.
            this.Activate();
        }

        public void hideView()
        {
            this.ShowInTaskbar = false;
            Hide();
        }

        // pickerWindow may call this function from a background thread. We must call BeginInvoke to 
        // come back to the main UI thread in order to avoid cross-threaded operations
        public virtual void showFilePicker(object obj, EventHandler notifyAckResultCB, EventHandler notifyFileResultCB)
        {  
            try
            {
                // If the handle does not exist, the request is dropped and neither callback is
                // called.
                if(this.IsHandleCreated)
                {
                    // BeginInvoke returns at once, so both callbacks run later and never on the
                    // caller's thread.
                    this.BeginInvoke(new InvokeWith3Objects(showFilePickerView), obj, notifyAckResultCB, notifyFileResultCB);
                }
            }
            catch (Exception )
            {
                // If the file select dialog has been closed, the handle will be destory and that exception will caught
                _log.logInfo("handleShowFolderPickerEvt-Form is already closed.");
            }
        }

        // pickerWindow may call this function from a background thread. We must call Invoke to 
        // come back to the main UI thread in order to avoid cross-threaded operations
        public virtual void closeDialog()
        {
            try
            {
                if (this.IsHandleCreated)
                {
                    // Invoke blocks the calling thread until close has run on the UI thread.
                    this.Invoke(new InvokeWithoutObject(_dialogFactory.close));
                }
            }
            catch (ObjectDisposedException)
            {
                _log.logInfo("closeDialog-Form is already closed.");
            }
            catch (Exception e)
            {
                _log.logError("closeDialog failed: " + e.ToString());
            }
        }

        private void showFilePickerView(object obj, EventHandler notifyAckResultCB, EventHandler notifyFileResultCB)
        {
            try
            {
                createParentWindow();

                FileSelectResult.Result result = _dialogFactory.initDialog(DialogType.MULTISELECT);

                // The acknowledgement goes out before showDialog, so the caller gets the init
                // result without waiting for the selection. Callbacks receive the sender as
                // object[] { result, obj }.
                notifyAckResultCB(new object[] { result, obj }, new EventArgs());

                FileSelectResult fileResult = _dialogFactory.showDialog((uint)this.Handle.ToInt32());

                hideView();

                // The result callback runs on a new thread so its work does not hold the UI
                // thread. Anything it does to this form must be marshalled back.
                Thread thread = new Thread(() => notifyFileResultCB(new object[] { fileResult, obj }, new EventArgs()));
                thread.Start();
            }
            catch (Exception e)
            {
                // The picker failed, so the owner window is hidden and the caller gets a FAILED
                // result instead of waiting for one.
                _log.logError("file select dialog threw error: " + e.ToString());
                hideView();
                notifyFileResultCB(new object[] { new FileSelectResult(), obj }, new EventArgs());
            }
        }

        /// <summary>
        /// This follows the same threading and callback rules as showFilePicker, but opens a folder
        /// selector.
        /// </summary>
        public virtual void showFolderPicker(object obj, EventHandler notifyAckResultCB, EventHandler notifyFolderResultCB)
        {  
            try
            {
                if(this.IsHandleCreated)
                {
                     //using BeginInvoke, we can come back to the main UI thread
                     this.BeginInvoke(new InvokeWith3Objects(showFolderPickerView), obj, notifyAckResultCB, notifyFolderResultCB);
                }
            }
            catch (Exception )
            {
                // If the file select dialog has been closed, the handle will be destory and that exception will caught
                _log.logInfo("handleShowFolderPickerEvt-Form is already closed.");
            }
        }

        private void showFolderPickerView(object obj, EventHandler notifyAckResultCB, EventHandler notifyFolderResultCB)
        {
            createParentWindow();

            // create file selector
            try
            {
                FileSelectResult.Result result = _dialogFactory.initDialog(DialogType.FOLDER_SELECT);

                notifyAckResultCB(new object[] { result, obj}, new EventArgs());

                FileSelectResult folderResult = _dialogFactory.showDialog((uint)this.Handle.ToInt32());

                // this will hide the filepicker if not hidden already
                hideView();
                
                // send response back to API
                Thread thread = new Thread(() => notifyFolderResultCB(new object[] { folderResult, obj }, new EventArgs()));
                thread.Start(); 
            } 
            catch (Exception e)
            {
                _log.logError("folder select dialog threw error: " + e.ToString());
                hideView();
                notifyFolderResultCB(new object[] { new FileSelectResult(), obj }, new EventArgs());
            }
        }
    }
}
