// Stand-in for the native library's DialogFactory, which opens the system file or folder picker
// and reports the chosen paths. Here the Windows Forms OpenFileDialog and FolderBrowserDialog do
// the work.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// initDialog prepares a picker and the next showDialog shows it modally and waits for the
    /// user. close may be called from any thread; an open picker then ends as CANCELLED.
    /// </summary>
    public class DialogFactory
    {
        private readonly Object _lock = new Object();

        private CommonDialog    _preparedDialog;
        private CommonDialog    _openDialog;
        private Form            _openOwner;

        private const int       _closeWaitMs = 100;
        private const int       _closeTries = 50;

        public FileSelectResult.Result initDialog(DialogType type)
        {
            CommonDialog dialog;

            try
            {
                switch (type)
                {
                    case DialogType.MULTISELECT:
                        OpenFileDialog fileDialog = new OpenFileDialog();
                        fileDialog.Multiselect    = true;
                        dialog = fileDialog;
                        break;

                    case DialogType.FOLDER_SELECT:
                        dialog = new FolderBrowserDialog();
                        break;

                    default:
                        return FileSelectResult.Result.FAILED;
                }
            }
            catch (Exception)
            {
                return FileSelectResult.Result.FAILED;
            }

            lock (_lock)
            {
                if (_preparedDialog != null)
                {
                    _preparedDialog.Dispose();
                }
                _preparedDialog = dialog;
            }

            return FileSelectResult.Result.OK;
        }

        /// <summary>
        /// Blocks until the picker is answered or closed. Without a prior initDialog the result is
        /// FAILED. OK needs at least one chosen path; anything else is CANCELLED.
        /// </summary>
        public FileSelectResult showDialog(uint ownerHandle)
        {
            FileSelectResult        result     = new FileSelectResult();
            StringVec               paths      = new StringVec();
            FileSelectResult.Result dlgResult  = FileSelectResult.Result.FAILED;
            CommonDialog            dialog;

            lock (_lock)
            {
                dialog          = _preparedDialog;
                _preparedDialog = null;
            }

            if (dialog != null)
            {
                Form owner = null;
                try
                {
                    owner = createOwner(ownerHandle);

                    lock (_lock)
                    {
                        _openDialog = dialog;
                        _openOwner  = owner;
                    }

                    dlgResult = FileSelectResult.Result.CANCELLED;

                    if (dialog.ShowDialog(owner) == DialogResult.OK)
                    {
                        foreach (string path in getChosenPaths(dialog))
                        {
                            paths.Add(path);
                        }

                        if (paths.Count > 0)
                        {
                            dlgResult = FileSelectResult.Result.OK;
                        }
                    }
                }
                catch (Exception)
                {
                    dlgResult = FileSelectResult.Result.FAILED;
                }
                finally
                {
                    lock (_lock)
                    {
                        if (_openDialog == dialog)
                        {
                            _openDialog = null;
                            _openOwner  = null;
                        }
                    }

                    dialog.Dispose();
                    if (owner != null)
                    {
                        owner.Dispose();
                    }
                }
            }

            result.fileList     = paths;
            result.dialogResult = dlgResult;

            return result;
        }

        public bool isOpen()
        {
            lock (_lock)
            {
                return _openDialog != null;
            }
        }

        /// <summary>
        /// Closes the open picker, which showDialog then reports as CANCELLED. Does nothing when no
        /// picker is open. From another thread it waits until the picker has been closed.
        /// </summary>
        public void close()
        {
            Form owner;
            lock (_lock)
            {
                owner = _openOwner;
            }

            if (owner == null)
            {
                return;
            }

            try
            {
                if (!owner.InvokeRequired)
                {
                    closeDialogsOwnedBy(owner);
                    return;
                }

                // The call only runs once the picker's modal loop pumps messages, and the picker
                // window may not exist yet then, so it is retried while the picker stays open.
                for (int i = 0; i < _closeTries && isOwnerOpen(owner); i++)
                {
                    IAsyncResult call = owner.BeginInvoke(new Func<Form, int>(closeDialogsOwnedBy), owner);

                    if (call.AsyncWaitHandle.WaitOne(_closeWaitMs) && (int)owner.EndInvoke(call) > 0)
                    {
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // The owner went away, so the picker has already ended.
            }
        }

        private bool isOwnerOpen(Form owner)
        {
            lock (_lock)
            {
                return _openOwner == owner;
            }
        }

        /// <summary>
        /// Mono runs each picker as a form owned by the form given to ShowDialog.
        /// </summary>
        private static int closeDialogsOwnedBy(Form owner)
        {
            List<Form> dialogForms = new List<Form>();

            foreach (Form form in Application.OpenForms)
            {
                if (form.Owner == owner)
                {
                    dialogForms.Add(form);
                }
            }

            foreach (Form form in dialogForms)
            {
                form.Close();
            }

            return dialogForms.Count;
        }

        /// <summary>
        /// A hidden form at the caller's owner window. Its handle is created here so that close can
        /// reach the picker's thread through it.
        /// </summary>
        private static Form createOwner(uint ownerHandle)
        {
            Form owner            = new Form();
            owner.ShowInTaskbar   = false;
            owner.FormBorderStyle = FormBorderStyle.None;
            owner.StartPosition   = FormStartPosition.Manual;
            owner.Size            = new Size(1, 1);

            Control callerOwner = Control.FromHandle(new IntPtr(ownerHandle));
            if (callerOwner != null)
            {
                owner.Location = callerOwner.Location;
            }

            IntPtr handle = owner.Handle;

            return owner;
        }

        private static string[] getChosenPaths(CommonDialog dialog)
        {
            OpenFileDialog fileDialog = dialog as OpenFileDialog;
            if (fileDialog != null)
            {
                return fileDialog.FileNames;
            }

            FolderBrowserDialog folderDialog = dialog as FolderBrowserDialog;
            if (folderDialog != null && !String.IsNullOrEmpty(folderDialog.SelectedPath))
            {
                return new string[] { folderDialog.SelectedPath };
            }

            return new string[0];
        }
    }
}
