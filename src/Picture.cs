using System.Drawing;

namespace SolnoLio
{
    /// <summary>
    /// One frame of an AnimatedSprite: either an Icon or an Image, never both. The other one stays
    /// null.
    /// </summary>
    public class Picture
    {
        /// <summary>
        /// The file path or resource name the frame was loaded from. AnimatedSprite sets it after
        /// construction.
        /// </summary>
        public string filename;

        public Icon icon { get; private set; }
        public Image image { get; private set; }

        public Picture(Icon icon)
        {
            this.icon = icon;
        }

        public Picture(Image image)
        {
            this.image = image;
        }
    }
}
