using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// This class is responsible for creating the arrow pointing to the Brain if it exists
    /// </summary>
    public partial class Arrow : Form
    {
        private TaskbarLocation prevLoc;
        private System.Drawing.RotateFlipType prevRotation;
        private System.Windows.Forms.Form parentPanel;
        /// <summary>
        /// These match the 23 by 23 ClientSize.
        /// </summary>
        public int arrowWidth = 23;
        public int arrowHeight = 23;

        /// <summary>
        /// Constructs a new arrow given a specific parent form
        /// </summary>
        /// <param name="parentPan"> parent window class </param>
        public Arrow(Form parentPan)
        {
            InitializeComponent();
            initRotLoc();
            initColors();

            //initializes arrow
            parentPanel = parentPan;
            // An owned form stays above its owner and closes with it.
            this.Owner = parentPanel;

        }

        private void initRotLoc()
        {
            // Bottom with no rotation is the image's own direction, and the starting state must
            // match it.
            prevLoc = TaskbarLocation.Bottom;
            prevRotation = System.Drawing.RotateFlipType.RotateNoneFlipNone;
        }

        /// <summary>
        /// Initializes the color of the arrow image to be a transparency of the desired color
        /// </summary>
        private void initColors()
        {
            // This matches the red BackColor, so the form background is see-through and only the
            // arrow shows.
            this.TransparencyKey = Color.Red;
        }

        /// <summary>
        /// This method will dynamically rotate the arrow image so that it is pointing correctly at the Brain.
        /// </summary>
        /// <param name="loc"> The desired location to be pointing towards </param>
        public void rotateImage(TaskbarLocation loc)
        {
            //dont rotate image if new rotation is the same as old
            if (loc != prevLoc)
            {

                //return it to the original pointing direction
                if (prevRotation == RotateFlipType.Rotate90FlipNone)
                {
                    // RotateFlip changes the shared bitmap in place, so each turn adds to the last
                    // one. Undo the previous turn first, for example 90 plus 270 makes 360, the
                    // original direction.
                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate270FlipNone);

                }
                else if (prevRotation == RotateFlipType.Rotate180FlipNone)
                {
                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                }
                else if (prevRotation == RotateFlipType.Rotate270FlipNone)
                {
                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                }

                //rotate foward specified amount
                if (loc == TaskbarLocation.Top)
                {
                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

                    prevRotation = RotateFlipType.Rotate180FlipNone;
                

                }
                else if (loc == TaskbarLocation.Left)
                {
                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    
                    prevRotation = RotateFlipType.Rotate90FlipNone;
                                 
                }
                else if (loc == TaskbarLocation.Right)
                {

                    arrowPic.BackgroundImage.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    
                    prevRotation = RotateFlipType.Rotate270FlipNone;
                    

                }
                else
                {
                    // Bottom is the image's own direction, so the turn undone above is not repeated
                    // on the next move.
                    prevRotation = RotateFlipType.RotateNoneFlipNone;
                }

                // Records the new location so that a repeated call with the same taskbar location
                // does nothing.
                prevLoc = loc;
            }
            
        }
    }
}
