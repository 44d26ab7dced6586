using System;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Owns the animations shown inside the Panel.
    /// </summary>
    public class PanelAnimations
    {
        /// <summary>
        /// Base name of the embedded Properties/Resources.resx, as used by Resources.Designer.cs.
        /// </summary>
        private const string resourcePath = "SolnoLio.Properties.Resources";

        /// <summary>
        /// The spinner frames are the images bramevologo_3_00000 to bramevologo_3_00027.
        /// </summary>
        private const string spinnerFirstFrame = "bramevologo_3_00000";
        private const int spinnerStartFrame = 0;
        private const int spinnerNumFrames = 28;

        public AnimatedSprite spinner { get; private set; }

        private PictureBox spinnerPicBox;

        /// <summary>
        /// Loads the spinner frames from the resources and shows each new frame in picBox.
        /// </summary>
        public void initSpinner(PictureBox picBox)
        {
            spinnerPicBox = picBox;
            spinner = new AnimatedSprite();
            // AnimatedSprite strips as many digits from the end of the first name as
            // startFrame + numFrames has (2 for 28) and pads the frame numbers to that width, so
            // "bramevologo_3_000" + "00".."27" gives the full 5-digit names.
            spinner.loadImagesFromResources(resourcePath, spinnerFirstFrame,
                spinnerStartFrame, spinnerNumFrames, true);
            spinner.registerForFrameChangeEvent(changeSpinnerFrame);

            if (spinner.spriteList.Count > 0)
            {
                spinnerPicBox.Image = spinner.spriteList[0].image;
            }
        }

        /// <summary>
        /// Frame changes arrive on the sprite's timer thread during playback, so they are passed to
        /// the picture box's UI thread.
        /// </summary>
        private void changeSpinnerFrame(Picture pic)
        {
            try
            {
                if (spinnerPicBox.IsDisposed)
                {
                    return;
                }

                if (spinnerPicBox.InvokeRequired)
                {
                    spinnerPicBox.BeginInvoke(new AnimatedSprite.FrameChangedEventHandler(changeSpinnerFrame),
                        new object[] { pic });
                }
                else
                {
                    spinnerPicBox.Image = pic.image;
                }
            }
            catch (InvalidOperationException)
            {
                // The picture box's handle went away between the checks above and the call,
                // for example while the panel is closing. There is nothing left to draw on.
            }
        }
    }
}
