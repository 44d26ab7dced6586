using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// A borderless button drawn with one image per state: idle, hover (cursor over it) and
    /// pressed (mouse button held down on it).
    /// </summary>
    public class CustomButton : PictureBox
    {
        private Image idleImage;
        private Image hoverImage;
        private Image pressedImage;

        public CustomButton()
        {
            // Lets the parent's background image show around the button images.
            BackColor = Color.Transparent;

            MouseEnter += onMouseEnter;
            MouseLeave += onMouseLeave;
            MouseDown += onMouseDown;
            MouseUp += onMouseUp;
        }

        /// <summary>
        /// Sets the image for each state and shows the idle one.
        /// </summary>
        public void setButtonStates(Image idle, Image hover, Image pressed)
        {
            idleImage = idle;
            hoverImage = hover;
            pressedImage = pressed;
            Image = idleImage;
        }

        /// <summary>
        /// Adds a handler for clicks with any mouse button; the handler receives the button that
        /// was clicked.
        /// </summary>
        public void registerForClickEvent(MouseEventHandler clickHandler)
        {
            MouseClick += clickHandler;
        }

        private void onMouseEnter(object sender, EventArgs evt)
        {
            Image = hoverImage;
        }

        private void onMouseLeave(object sender, EventArgs evt)
        {
            Image = idleImage;
        }

        private void onMouseDown(object sender, MouseEventArgs evt)
        {
            Image = pressedImage;
        }

        private void onMouseUp(object sender, MouseEventArgs evt)
        {
            // The mouse is captured while the button is held, so the release can come with the
            // cursor already outside the button.
            Image = ClientRectangle.Contains(evt.Location) ? hoverImage : idleImage;
        }
    }
}
