using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Message box with a white text area above a row of buttons. The first button answers
    /// DialogResult.Yes and any other button answers DialogResult.Cancel. Subclasses add their own
    /// controls below the text, then call reAlignButtonsX and reAlignButtonsY.
    /// </summary>
    public class UserMessageBox : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel _messageArea;
        private Label                      _messageLabel;
        private Size                       _messageMaxSize;
        private List<Button>               _buttons = new List<Button>();

        private const string       _title = "Bramevo App";

        private const int          _textXPos = 20;
        private const int          _textYPos = 20;
        private const int          _textAndEdgeSpaceX = 20;
        private const int          _textAndAreaEndSpaceY = 20;
        private const int          _btnAreaSpaceY = 11;
        private const int          _btnAndEdgeSpaceX = 11;
        private const int          _btnAndBtnSpaceX = 7;
        private const int          _btnMinWidth = 88;
        private const int          _btnHeight = 26;
        private const int          _btnTextSpaceX = 24;
        private const int          _minClientWidth = 240;

        public UserMessageBox()
        {
            InitializeComponent();
        }

        public UserMessageBox(string text, string[] buttonLabels) : this()
        {
            initMessageBox(text);
            initButtons(buttonLabels);

            reAlignButtonsX();
            reAlignButtonsY();
        }

        protected void initMessageBox(string text)
        {
            initMessageBox(text, Size.Empty);
        }

        /// <summary>
        /// A zero width or height in maxSize means no limit in that direction. Text wider than the
        /// limit wraps at word breaks.
        /// </summary>
        protected void initMessageBox(string text, Size maxSize)
        {
            _messageMaxSize = maxSize;

            _messageLabel           = new Label();
            _messageLabel.AutoSize  = false;
            _messageLabel.Text      = text;
            _messageLabel.Location  = new Point(_textXPos, _textYPos);
            _messageLabel.BackColor = Color.White;

            sizeMessageLabel();

            this.Controls.Add(_messageLabel);

            _messageLabel.BringToFront();
        }

        protected void setMessageLabelToBold()
        {
            _messageLabel.Font = new Font(_messageLabel.Font, FontStyle.Bold);

            sizeMessageLabel();
        }

        private void sizeMessageLabel()
        {
            int  maxWidth  = _messageMaxSize.Width  > 0 ? _messageMaxSize.Width  : int.MaxValue;
            int  maxHeight = _messageMaxSize.Height > 0 ? _messageMaxSize.Height : int.MaxValue;

            Size textSize  = TextRenderer.MeasureText(
                _messageLabel.Text,
                _messageLabel.Font,
                new Size(maxWidth, maxHeight),
                TextFormatFlags.WordBreak);

            // A few spare pixels keep the label's own drawing from wrapping the last word.
            int  width     = textSize.Width + 4;
            int  height    = Math.Min(textSize.Height + 2, maxHeight);

            _messageLabel.Size = new Size(width, height);
        }

        /// <summary>
        /// One button per label, in order. Clicking the first calls confirmBtn_Click, the others
        /// cancelBtn_Click. Enter clicks the first button and Escape the second.
        /// </summary>
        protected void initButtons(string[] labels)
        {
            for (int i = 0; i < labels.Length; i++)
            {
                Button btn   = new Button();
                btn.Text     = labels[i];
                btn.UseVisualStyleBackColor = true;

                int    width = TextRenderer.MeasureText(labels[i], btn.Font).Width + _btnTextSpaceX;
                btn.Size     = new Size(Math.Max(width, _btnMinWidth), _btnHeight);

                if (i == 0)
                {
                    btn.Click += new EventHandler(confirmBtn_Click);
                    this.AcceptButton = btn;
                }
                else
                {
                    btn.Click += new EventHandler(cancelBtn_Click);
                    if (i == 1)
                    {
                        this.CancelButton = btn;
                    }
                }

                this.Controls.Add(btn);
                _buttons.Add(btn);
            }
        }

        /// <summary>
        /// Sets the width to fit both the text and the button row, and lines the buttons up from
        /// the right edge.
        /// </summary>
        protected void reAlignButtonsX()
        {
            int btnRowWidth = 0;
            foreach (Button btn in _buttons)
            {
                btnRowWidth += btn.Width;
            }
            if (_buttons.Count > 1)
            {
                btnRowWidth += (_buttons.Count - 1) * _btnAndBtnSpaceX;
            }

            int width = Math.Max(getTextWidth() + _textAndEdgeSpaceX, btnRowWidth + 2 * _btnAndEdgeSpaceX);
            width     = Math.Max(width, _minClientWidth);

            this.ClientSize = new Size(width, this.ClientSize.Height);

            int btnX = width - _btnAndEdgeSpaceX - btnRowWidth;
            foreach (Button btn in _buttons)
            {
                btn.Left = btnX;
                btnX    += btn.Width + _btnAndBtnSpaceX;
            }
        }

        /// <summary>
        /// The white area ends below the text, and the buttons sit in the strip under it.
        /// </summary>
        protected void reAlignButtonsY()
        {
            int areaHeight = getTextHeight() + _textAndAreaEndSpaceY;
            _messageArea.Height = areaHeight;

            int btnY = areaHeight + _btnAreaSpaceY;
            foreach (Button btn in _buttons)
            {
                btn.Top = btnY;
            }

            this.ClientSize = new Size(this.ClientSize.Width, btnY + _btnHeight + _btnAreaSpaceY);
        }

        protected int getTextXPos()
        {
            return _messageLabel.Location.X;
        }

        /// <summary>
        /// The bottom edge of the message text.
        /// </summary>
        protected virtual int getTextHeight()
        {
            return _messageLabel.Location.Y + _messageLabel.Height;
        }

        /// <summary>
        /// The right edge of the message text.
        /// </summary>
        protected virtual int getTextWidth()
        {
            return _messageLabel.Location.X + _messageLabel.Width;
        }

        protected virtual void confirmBtn_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            if (!this.Modal)
            {
                this.Close();
            }
        }

        protected virtual void cancelBtn_Click(Object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            if (!this.Modal)
            {
                this.Close();
            }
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
            this._messageArea = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // _messageArea
            // 
            this._messageArea.BackColor = System.Drawing.Color.White;
            this._messageArea.Dock = System.Windows.Forms.DockStyle.Top;
            this._messageArea.Height = _textYPos;
            this._messageArea.Name = "_messageArea";
            // 
            // UserMessageBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._messageArea);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = _title;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
