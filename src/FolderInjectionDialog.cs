/*
 * Modal confirmation that shows the chosen download folder in bold, converted to backslashes, with
 * a second line saying the choice will be saved and asking whether to continue. Built on
 * UserMessageBox in the same order as FileInjectionDialog: base message and OK/Cancel buttons,
 * then the extra label below, then button realignment. getTextHeight reports the bottom of that
 * label once it exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace SolnoLio
{
    public class FolderInjectionDialog : UserMessageBox
    {
        private System.ComponentModel.IContainer components = null;

        protected Label      _secondText;

        protected String     _folderPath;

        private   const int  _txtAndTxtSpaceY = 5;
        private   const int  _txtAndBtnSpaceX = 3;
        private   const int  _dialogAndDialogSpace = 20;

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public FolderInjectionDialog(string folderPath) : 
            base()
        {

            InitializeComponent();

            StringParser stringParser = new StringParser();
            // forwardToBackSlash runs before initBaseDialog, which puts the converted path into
            // the message text.
            _folderPath = stringParser.forwardToBackSlash(folderPath);

            initBaseDialog();
            initNewControls();

            reAlignButtonsX();
            reAlignButtonsY();
        }

        private void initBaseDialog()
        {
            string[] buttonLabels = {"OK", "Cancel"};
            string   text         = "Your download location is set to:\n" +_folderPath;

            initMessageBox(text);

            setMessageLabelToBold();

            initButtons(buttonLabels);
        }

        private void initNewControls()
        {
            // Measured from the base message alone; the label sits 5 px below it.
            int secTxtY = base.getTextHeight() + _txtAndTxtSpaceY;

            _secondText          = new Label();
            _secondText.AutoSize = true;
            _secondText.Text     = "Your choice to allow this location will be saved.\n" +
                                        "Are you sure you want to continue?";
            _secondText.Location = new Point(getTextXPos(), secTxtY);
            _secondText.BackColor = Color.White;

            this.Controls.Add(_secondText);

            _secondText.BringToFront();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Kept above other windows once loaded, like the file injection warning.
            this.TopMost = true;
        }

        public void bringForward()
        {
            SetForegroundWindow(this.Handle);
        }

        protected override int getTextHeight()
        {
            int height = base.getTextHeight();
            if(_secondText != null)
            {
                // The label lies below the message, so its bottom edge becomes the text height.
                height = _secondText.Location.Y + _secondText.Height;
            }

            return height;
        }

        protected override int getTextWidth()
        {
            return base.getTextWidth();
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
