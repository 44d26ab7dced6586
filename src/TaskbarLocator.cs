using System.Drawing;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Finds the taskbar on the primary screen as the strip between the screen bounds and the
    /// working area. Worked out once, when constructed.
    /// </summary>
    public class TaskbarLocator
    {
        public TaskbarLocation Location { get; private set; }
        public int Top { get; private set; }
        public int Bottom { get; private set; }
        public int Left { get; private set; }
        public int Right { get; private set; }

        public TaskbarLocator()
        {
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Rectangle work = Screen.PrimaryScreen.WorkingArea;

            // The taskbar strip runs the full length of the screen edge it is docked to.
            Top = screen.Top;
            Bottom = screen.Bottom;
            Left = screen.Left;
            Right = screen.Right;

            if (work.Top > screen.Top)
            {
                Location = TaskbarLocation.Top;
                Bottom = work.Top;
            }
            else if (work.Left > screen.Left)
            {
                Location = TaskbarLocation.Left;
                Right = work.Left;
            }
            else if (work.Right < screen.Right)
            {
                Location = TaskbarLocation.Right;
                Left = work.Right;
            }
            else
            {
                // Also the answer when no taskbar takes space (working area equals the bounds): a
                // zero-high strip along the bottom edge.
                Location = TaskbarLocation.Bottom;
                Top = work.Bottom;
            }
        }
    }
}
