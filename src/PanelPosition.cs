/*
 * Works out where a popup panel and its pointer arrow should appear on the primary screen next to
 * a click or the tray icon, based on which screen edge holds the taskbar. getTaskbarLocation must
 * run first, because it sets the taskbar side and thickness that the later methods read.
 * getClickIsWithinTaskbar decides whether the cursor is on the taskbar or out on the desktop and
 * records the distance from the taskbar edge. getProperSpacing turns that into an offset from the
 * screen edge, which getPanelPosition and getArrowPosition use to place their shapes along the
 * taskbar side.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SolnoLio
{
    public class PanelPosition
    {
        /// <summary>
        /// Height of the taskbar for top or bottom, width for left or right; it stays 0 until
        /// getTaskbarLocation finds one of the four sides.
        /// </summary>
        public int taskbarThickness { get; set; }
        /// <summary>
        /// Distance of the last click from the screen edge that holds the taskbar; it is only
        /// updated when the click is outside the taskbar.
        /// </summary>
        public int distFromScreenEdge { get; set; }
        public bool clickIsWithinTaskbar { get; set; }
        public TaskbarLocation loc { get; set; }
        public Rectangle screenArea { get; set; }
        public Rectangle workingArea { get; set; }

        /// <summary>
        /// Offset used when the click is on the taskbar: added to the thickness, so the panel sits
        /// 2 pixels inside the taskbar's inner edge.
        /// </summary>
        private const int posInTBarSpacing = -2;
        /// <summary>
        /// Gap kept between the panel and the click point when the click is outside the taskbar.
        /// </summary>
        private const int posOutTBarSpacing = 25;

        /// <summary>
        /// Reused for every call; Point is a struct, so callers get a copy and later calls do not
        /// change it.
        /// </summary>
        private Point panelPos;
        private Point arrowPos;
        /// <summary>
        /// Set by getTrayIconPosition: true when the locator reported a non-empty rectangle for the
        /// icon.
        /// </summary>
        public bool trayIconVisible;
        private NotifyIcon notifyIcon;
        
        /// <summary>
        /// Starts by assuming a bottom taskbar of zero thickness and reads the primary screen's
        /// bounds and working area.
        /// </summary>
        public PanelPosition(NotifyIcon notifyIcon)
        {
            clickIsWithinTaskbar = true;
            taskbarThickness = 0;
            distFromScreenEdge = 0;
            loc = TaskbarLocation.Bottom;
            screenArea = Screen.PrimaryScreen.Bounds;
            workingArea = Screen.PrimaryScreen.WorkingArea;
            trayIconVisible = false;
            this.notifyIcon = notifyIcon;
        }

        /// <summary>
        /// Refreshes the screen rectangles as well, so a change of resolution or taskbar side is
        /// picked up on each call.
        /// </summary>
        public TaskbarLocation getTaskbarLocation()
        {
            screenArea = Screen.PrimaryScreen.Bounds;
            workingArea = Screen.PrimaryScreen.WorkingArea;

            var tbl = new TaskbarLocator();
            loc = tbl.Location;

            // If the locator reports none of the four sides, loc still changes but the thickness
            // from the previous call is kept.
            switch (tbl.Location)
            {
                case TaskbarLocation.Top:
                case TaskbarLocation.Bottom:
                    // The taskbar thickness is its height for top and bottom, its width
                    // for left and right.
                    taskbarThickness = Math.Abs(tbl.Top - tbl.Bottom);
                    break;
                case TaskbarLocation.Left:
                case TaskbarLocation.Right:
                    taskbarThickness = Math.Abs(tbl.Left - tbl.Right);
                    break;
            }

            return loc;
        }

        /// <summary>
        /// Relies on loc and taskbarThickness from getTaskbarLocation. Top and Left compare the
        /// cursor with the thickness, while Bottom and Right compare it with the working area size.
        /// Example: screen height 1080 and working area height 1040, so a cursor at Y 1050 is on
        /// the taskbar, and a cursor at Y 900 is outside it with distFromScreenEdge 180.
        /// </summary>
        public bool getClickIsWithinTaskbar(Point cursorPos)
        {
            switch (loc)
            {
                case TaskbarLocation.Top:
                    if (cursorPos.Y <= taskbarThickness)
                    {
                        clickIsWithinTaskbar = true;
                        return true;
                    }
                    else
                    {
                        distFromScreenEdge = cursorPos.Y;
                        clickIsWithinTaskbar = false;
                        return false;
                    }
                case TaskbarLocation.Bottom:
                    if (cursorPos.Y >= workingArea.Height)
                    {
                        clickIsWithinTaskbar = true;
                        return true;
                    }
                    else
                    {
                        distFromScreenEdge = screenArea.Height - cursorPos.Y;
                        clickIsWithinTaskbar = false;
                        return false;
                    }
                case TaskbarLocation.Left:
                    if (cursorPos.X <= taskbarThickness)
                    {
                        clickIsWithinTaskbar = true;
                        return true;
                    }
                    else
                    {
                        distFromScreenEdge = cursorPos.X;
                        clickIsWithinTaskbar = false;
                        return false;
                    }
                case TaskbarLocation.Right:
                    if (cursorPos.X >= workingArea.Width)
                    {
                        clickIsWithinTaskbar = true;
                        return true;
                    }
                    else
                    {
                        distFromScreenEdge = screenArea.Width - cursorPos.X;
                        clickIsWithinTaskbar = false;
                        return false;
                    }
                // For an unknown side, the method returns false and updates neither
                // clickIsWithinTaskbar nor distFromScreenEdge.
                default:
                    return false;
            }
        }

        /// <summary>
        /// Centers the panel on the cursor along the taskbar and places it at the spacing distance
        /// from the taskbar edge. Example with a bottom taskbar: a click on a 40 pixel taskbar
        /// gives a spacing of 38, so a 300 pixel high panel on a 1080 screen gets Y = 1080 - 338 =
        /// 742.
        /// </summary>
        public Point getPanelPosition(Point cursorPos, Size panelSize)
        {
            // Also updates clickIsWithinTaskbar and, for clicks off the taskbar,
            // distFromScreenEdge.
            Point positionFromEdge = getProperSpacing(getClickIsWithinTaskbar(cursorPos));

            switch (loc)
            {
                case TaskbarLocation.Top:
                    panelPos.X = (int)(cursorPos.X - panelSize.Width * 0.5);
                    panelPos.Y = positionFromEdge.Y;
                    // Keeps the panel from running past the right edge. Example: screen 1920 wide,
                    // panel 400, cursor X 1800 gives X 1600, and 1600 + 400 - 2 = 1998 > 1920, so
                    // X becomes 1518.
                    if (panelPos.X + panelSize.Width + posInTBarSpacing > screenArea.Width)
                    {
                        panelPos.X = screenArea.Width - panelSize.Width + posInTBarSpacing;
                    }

                    return panelPos;
                case TaskbarLocation.Bottom:
                    panelPos.X = (int)(cursorPos.X - panelSize.Width * 0.5);
                    panelPos.Y = screenArea.Height - (panelSize.Height + positionFromEdge.Y);

                    if (panelPos.X + panelSize.Width + posInTBarSpacing > screenArea.Width)
                    {
                        panelPos.X = screenArea.Width - panelSize.Width + posInTBarSpacing;
                    }

                    // Only the bottom case clamps negative coordinates to 0; the other sides do
                    // not.
                    if (panelPos.X < 0)
                    {
                        panelPos.X = 0;
                    }

                    if (panelPos.Y < 0)
                    {
                        panelPos.Y = 0;
                    }

                    return panelPos;
                case TaskbarLocation.Left:
                    // For a left taskbar the offset is a distance from the left edge; for the
                    // right one it is subtracted from the screen width.
                    panelPos.X = positionFromEdge.X;
                    panelPos.Y = (int)(cursorPos.Y - panelSize.Height * 0.5);

                    if (panelPos.Y + panelSize.Height + posInTBarSpacing > screenArea.Height)
                    {
                        panelPos.Y = screenArea.Height - panelSize.Height + posInTBarSpacing;
                    }

                    return panelPos;
                case TaskbarLocation.Right:
                    panelPos.X = screenArea.Width - (panelSize.Width + positionFromEdge.X);
                    panelPos.Y = (int)(cursorPos.Y - panelSize.Height * 0.5);

                    if (panelPos.Y + panelSize.Height + posInTBarSpacing > screenArea.Height)
                    {
                        panelPos.Y = screenArea.Height - panelSize.Height + posInTBarSpacing;
                    }

                    return panelPos;
                default:
                    return new Point(0, 0);
            }
        }

        /// <summary>
        /// Uses the same spacing as getPanelPosition, so the arrow stays next to the panel edge
        /// that faces the taskbar.
        /// </summary>
        public Point getArrowPosition(Point cursorPos, Size arrowSize, Padding arrowPadding)
        {
            Point positionFromEdge = getProperSpacing(getClickIsWithinTaskbar(cursorPos));
            // The arrow offset is the arrow width minus the twipple_red image width, so the arrow
            // tip lines up with the panel edge. The resource getter makes a new bitmap each time.
            int arrowOffsetFromEdge;
            using (Image twippleRed = Properties.Resources.twipple_red)
            {
                arrowOffsetFromEdge = arrowSize.Width - twippleRed.Size.Width;
            }
            switch (loc)
            {
                case TaskbarLocation.Top:
                    arrowPos.X = (int)(cursorPos.X - arrowSize.Width * 0.5);
                    // With a top taskbar, the arrow is placed its height above the panel's top
                    // edge, moved back down by the padding and the image offset so it overlaps the
                    // panel.
                    arrowPos.Y = positionFromEdge.Y - arrowSize.Height + arrowPadding.Bottom + arrowOffsetFromEdge;
                    return arrowPos;
                case TaskbarLocation.Bottom:
                    arrowPos.X = (int)(cursorPos.X - arrowSize.Width * 0.5);
                    // With a bottom taskbar, the arrow is measured up from the bottom of the
                    // screen, by the same distance as the panel's bottom edge, minus the padding
                    // and the offset.
                    arrowPos.Y = screenArea.Height - positionFromEdge.Y - (arrowPadding.Top + arrowOffsetFromEdge);
                    return arrowPos;
                case TaskbarLocation.Left:
                    // For a left or right taskbar, the X position subtracts the arrow's height or
                    // uses the side padding, and Y centers the arrow's width on the cursor.
                    arrowPos.X = positionFromEdge.X - arrowSize.Height + arrowPadding.Left + arrowOffsetFromEdge;
                    arrowPos.Y = (int)(cursorPos.Y - arrowSize.Width * 0.5);
                    return arrowPos;
                case TaskbarLocation.Right:
                    arrowPos.X = screenArea.Width - positionFromEdge.X - (arrowPadding.Right + arrowOffsetFromEdge);
                    arrowPos.Y = (int)(cursorPos.Y - arrowSize.Width * 0.5);
                    return arrowPos;
                default:
                    return new Point(0, 0);
            }
        }

        /// <summary>
        /// Returns the same value in X and Y; each side reads only the coordinate across the
        /// taskbar. Example: on the taskbar with thickness 40 gives 38; off the taskbar at distance
        /// 180 gives 205.
        /// </summary>
        private Point getProperSpacing(bool clickOnTaskbar)
        {
            var posFromEdge = new Point(0, 0);

            if (clickOnTaskbar)
            { 
                posFromEdge.X = posInTBarSpacing + taskbarThickness;
                posFromEdge.Y = posInTBarSpacing + taskbarThickness;
            }
            else
            {
                posFromEdge.X = posOutTBarSpacing + distFromScreenEdge;
                posFromEdge.Y = posOutTBarSpacing + distFromScreenEdge;
            }
            return posFromEdge;
        }

        /// <summary>
        /// Uses the center of the tray icon when the locator finds it. Otherwise it falls back to
        /// the middle of the taskbar's inner edge.
        /// </summary>
        public Point getTrayIconPosition()
        {
            var trayIconLoc = new NotifyIconLocator(notifyIcon);

            // An all-zero rectangle from the locator means the icon's place could not be found,
            // for example because it is hidden.
            if (trayIconLoc.Top == 0 &&
                trayIconLoc.Bottom == 0 &&
                trayIconLoc.Left == 0 &&
                trayIconLoc.Right == 0)
            {
                trayIconVisible = false;
                return this.getTaskbarMiddlePosition();
            }else
            {
                trayIconVisible = true;
                // Midpoint of the icon rectangle, with integer division; for example Left 1800 and
                // Right 1824 give X 1812.
                return new Point(
                    ((trayIconLoc.Left + trayIconLoc.Right) / 2),
                    ((trayIconLoc.Top + trayIconLoc.Bottom) / 2)
                    );
            }
        }

        /// <summary>
        /// Picks the middle of the taskbar along its length, on the edge facing the desktop, such
        /// as the taskbar's Top for a bottom taskbar.
        /// </summary>
        private Point getTaskbarMiddlePosition()
        {
            // A local variable that hides the panelPos field; the field is not touched here.
            var panelPos = new Point(0, 0);
            var tbLocator = new TaskbarLocator();
            // Updates loc as a side effect. If the side is none of the four, the method returns
            // (0, 0).
            loc = tbLocator.Location;
            switch (tbLocator.Location)
            {
                case TaskbarLocation.Top:
                    panelPos.X = (tbLocator.Left + tbLocator.Right) / 2;
                    panelPos.Y = tbLocator.Bottom;
                    break;
                case TaskbarLocation.Bottom:
                    panelPos.X = (tbLocator.Left + tbLocator.Right) / 2;
                    panelPos.Y = tbLocator.Top;
                    break;
                case TaskbarLocation.Left:
                    panelPos.X = tbLocator.Right;
                    panelPos.Y = (tbLocator.Top + tbLocator.Bottom) / 2;
                    break;
                case TaskbarLocation.Right:
                    panelPos.X = tbLocator.Left;
                    panelPos.Y = (tbLocator.Top + tbLocator.Bottom) / 2;
                    break;
            }
            return panelPos;
        }

    }
}
