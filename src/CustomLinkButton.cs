using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Clickable text drawn as a link. It sizes itself to its text.
    /// </summary>
    public class CustomLinkButton : LinkLabel
    {
        public CustomLinkButton(string text)
        {
            this.AutoSize = true;
            this.Text     = text;
            // Keyboard activation raises only LinkClicked, not Click, so the link takes no focus.
            this.TabStop  = false;
        }

        /// <summary>
        /// The handler runs on every click of the link, with this control as sender.
        /// </summary>
        public void registerForClickEvent(EventHandler handler)
        {
            this.Click += handler;
        }

        public string getLinkText()
        {
            return this.Text;
        }
    }
}
