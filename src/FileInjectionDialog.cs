/*
 * Modal warning that reports how many extra files were added and asks OK or Cancel. A link opens a
 * separate scrollable window listing every path. Built on UserMessageBox: the base message and
 * buttons come first, then a second line and the link are placed under the message. getTextHeight
 * and getTextWidth are overridden to cover those controls once they exist. The list window is
 * built on the first click, rebuilt if it was disposed, and hidden when either button is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SolnoLio
{
    public class FileInjectionDialog : UserMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected CustomLinkButton _linkBtn;
        protected Label            _secondText;
        protected CustomScrollText _fileListForm;

        private string[]           _fileList;

        private const int          _txtAndTxtSpaceY = 5;
        private const int          _txtAndBtnSpaceX = 3;
        private const int          _dialogAndDialogSpace = 20;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public FileInjectionDialog(string[] fileList) : 
            base()
        {

            // Order matters: initNewControls measures from the message height that initBaseDialog
            // set, and the buttons are realigned only after every control is in place.
            InitializeComponent();

            _fileList = fileList;

            initBaseDialog();
            initNewControls();

            reAlignButtonsX();
            reAlignButtonsY();
        }

        private void initBaseDialog()
        {
            string[] buttonLabels = {"OK", "Cancel"};
            // For example, three paths give "3 additional files have been added."
            string   text         = _fileList.Count().ToString() + " additional files have been added.";

            initMessageBox(text);
            initButtons(buttonLabels);
        }

        private void initNewControls()
        {
            // base.getTextHeight is the bottom of the message alone; the second line starts 5 px
            // below it.
            int secTxtY = base.getTextHeight() + _txtAndTxtSpaceY;

            _secondText          = new Label();
            _secondText.AutoSize = true;
            _secondText.Text     = "Are you sure you wanted to upload";
            _secondText.Location = new Point(getTextXPos(), secTxtY);
            _secondText.BackColor = Color.White;

            SizeF textSize = TextRenderer.MeasureText(_secondText.Text, _secondText.Font);
            // The link starts where the measured label text ends, pulled back 3 px so the two read
            // as one sentence; text at X 40 measuring 210 px puts the link at X 247.
            int   linkTextX = getTextXPos() + textSize.ToSize().Width - _txtAndBtnSpaceX;

            _linkBtn          = new CustomLinkButton("these additional files?");
            _linkBtn.AutoSize = true;
            _linkBtn.Location = new Point(linkTextX, secTxtY);

            _linkBtn.registerForClickEvent(new EventHandler(handleLinkBtnClick));
            _linkBtn.BackColor = Color.White;

            this.Controls.Add(_secondText);
            this.Controls.Add(_linkBtn);

            _secondText.BringToFront();
            _linkBtn.BringToFront();
        }

        protected void initFileListForm()
        {
            string    fileList = "";
            Point     curScroll;

            foreach(string file in _fileList)
            {
                // Each path is followed by a newline, so the window shows one path per line.
                fileList = fileList + file + System.Environment.NewLine;
            }

            _fileListForm          = new CustomScrollText(
                "Bramevo App",
                "Are you sure you wanted to upload these additional files?",
                fileList
                );

            // Manual placement makes the form use the Location computed below instead of the
            // default position.
            _fileListForm.StartPosition = FormStartPosition.Manual;

            // The list goes up and to the left of the dialog with a 20 px gap, clamped at the
            // screen origin. A dialog at (400, 300) with a 250x200 list gives (130, 80); a dialog
            // at (100, 100) would give (-170, -120) and is clamped to (0, 0).
            curScroll              = new Point(
                this.Location.X - _fileListForm.Width  - _dialogAndDialogSpace,
                this.Location.Y - _fileListForm.Height - _dialogAndDialogSpace
                ); 

            if(curScroll.X < 0)
            {
                curScroll.X = 0;
            }

            if(curScroll.Y < 0)
            {
                curScroll.Y = 0;
            }

            _fileListForm.Location = curScroll;
        }

        protected void handleLinkBtnClick(Object sender, EventArgs evt)
        {
            // A list window the user closed has been disposed, so it is rebuilt rather than shown
            // again; setting WindowState afterwards restores it if it was minimized.
            if (_fileListForm == null || _fileListForm.IsDisposed)
            {
                initFileListForm();
            }

            _fileListForm.Show();
            _fileListForm.BringToFront();
            _fileListForm.WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// The list window is hidden along with the base button handling, so it does not stay on
        /// screen once the dialog is answered.
        /// </summary>
        protected override void confirmBtn_Click(Object sender, EventArgs e)
        {
            base.confirmBtn_Click(sender, e);
            hideFileListForm();
        }

        protected override void cancelBtn_Click(Object sender, EventArgs e)
        {
            base.cancelBtn_Click(sender, e);
            hideFileListForm();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // TopMost is set once the form loads so the warning stays above other windows.
            this.TopMost = true;
        }

        public void bringForward()
        {
            // Reading Handle creates the window handle if needed; ApiGuiController calls this just
            // before ShowDialog.
            SetForegroundWindow(this.Handle);
        }

        protected void hideFileListForm()
        {
            if (_fileListForm != null && !_fileListForm.IsDisposed)
            {
                _fileListForm.Hide();
            }
        }

        protected override int getTextHeight()
        {
            int height = base.getTextHeight();
            if(_secondText != null)
            {
                // The second line lies below the message, so its bottom edge becomes the text
                // height.
                height = _secondText.Location.Y + _secondText.Height;
            }

            return height;
        }

        protected override int getTextWidth()
        {
            int    width       = base.getTextWidth();
            if(_linkBtn != null)
            {
                SizeF  linkSize     = TextRenderer.MeasureText(_linkBtn.getLinkText(), _linkBtn.Font);
                // The link's right edge, less 16 px, replaces the base width whenever it is
                // larger.
                int    linkWidth    = _linkBtn.Location.X + linkSize.ToSize().Width - 16;

                if(linkWidth > width)
                {
                    width = linkWidth;
                }
            }

            return width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The list window is only hidden when the dialog is answered; it goes with the dialog.
            if (disposing && (_fileListForm != null))
            {
                _fileListForm.Dispose();
            }
            base.Dispose(disposing);
        }
      
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
