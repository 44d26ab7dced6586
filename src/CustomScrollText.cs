/*
 * Shows a fixed-size window with a header line above a read-only text box that scrolls in both
 * directions and does not wrap; the constructor puts the box below the measured header and fills
 * the rest of the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Window with a header line over a read-only, scrollable text box.
    /// </summary>
    public class CustomScrollText : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label   _headerLabel;
        private TextBox _textBox;

        private const int _edgeSpace = 12;
        private const int _headerAndTextSpaceY = 8;

        public CustomScrollText(string title, string header, string text)
        {
            InitializeComponent();

            this.Text         = title;
            _headerLabel.Text = header;
            _textBox.Text     = text;

            // This must run after InitializeComponent, which sets the 420 by 260 client size. For
            // example, a header 15 pixels high gives textY = 12 + 15 + 8 = 35 and a box of 396 by
            // 213; the four-sided anchor then resizes the box with the window.
            int textY          = _edgeSpace + TextRenderer.MeasureText(header, _headerLabel.Font).Height + _headerAndTextSpaceY;
            _textBox.Location  = new Point(_edgeSpace, textY);
            _textBox.Size      = new Size(
                this.ClientSize.Width  - 2 * _edgeSpace,
                this.ClientSize.Height - textY - _edgeSpace);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Otherwise the whole text comes up selected when the box takes the focus.
            _textBox.Select(0, 0);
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
            this._headerLabel = new System.Windows.Forms.Label();
            this._textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // _headerLabel
            // 
            this._headerLabel.AutoSize = true;
            this._headerLabel.BackColor = System.Drawing.Color.White;
            this._headerLabel.Location = new System.Drawing.Point(_edgeSpace, _edgeSpace);
            this._headerLabel.Name = "_headerLabel";
            // 
            // _textBox
            // 
            this._textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._textBox.BackColor = System.Drawing.Color.White;
            this._textBox.Multiline = true;
            this._textBox.Name = "_textBox";
            this._textBox.ReadOnly = true;
            this._textBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this._textBox.WordWrap = false;
            // 
            // CustomScrollText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(420, 260);
            this.Controls.Add(this._headerLabel);
            this.Controls.Add(this._textBox);
            this.MaximizeBox = false;
            this.Name = "CustomScrollText";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
