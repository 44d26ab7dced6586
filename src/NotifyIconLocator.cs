using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SolnoLio
{
    /// <summary>
    /// Screen rectangle of a tray icon, from Shell_NotifyIconGetRect (Windows 7 and later). The
    /// icon's window handle and id are private in NotifyIcon, so they are read by reflection. When
    /// any step fails (another NotifyIcon implementation such as Mono's, no shell32, the shell
    /// cannot find the icon) Top, Bottom, Left and Right are all 0.
    /// </summary>
    public class NotifyIconLocator
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct NOTIFYICONIDENTIFIER
        {
            public uint cbSize;
            public IntPtr hWnd;
            public uint uID;
            public Guid guidItem;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        [DllImport("shell32.dll")]
        private static extern int Shell_NotifyIconGetRect(ref NOTIFYICONIDENTIFIER identifier, out RECT iconLocation);

        public int Top { get; private set; }
        public int Bottom { get; private set; }
        public int Left { get; private set; }
        public int Right { get; private set; }

        public NotifyIconLocator(NotifyIcon notifyIcon)
        {
            try
            {
                const BindingFlags priv = BindingFlags.NonPublic | BindingFlags.Instance;
                FieldInfo idField = typeof(NotifyIcon).GetField("id", priv);
                FieldInfo windowField = typeof(NotifyIcon).GetField("window", priv);
                if (notifyIcon == null || idField == null || windowField == null)
                {
                    return;
                }

                var window = windowField.GetValue(notifyIcon) as NativeWindow;
                if (window == null || window.Handle == IntPtr.Zero)
                {
                    return;
                }

                var nid = new NOTIFYICONIDENTIFIER();
                nid.cbSize = (uint)Marshal.SizeOf(typeof(NOTIFYICONIDENTIFIER));
                nid.hWnd = window.Handle;
                nid.uID = (uint)(int)idField.GetValue(notifyIcon);

                RECT rect;
                // S_OK is 0; anything else leaves the zeros.
                if (Shell_NotifyIconGetRect(ref nid, out rect) == 0)
                {
                    Top = rect.top;
                    Bottom = rect.bottom;
                    Left = rect.left;
                    Right = rect.right;
                }
            }
            catch (Exception)
            {
                // DllNotFoundException, EntryPointNotFoundException (before Windows 7), an id
                // field of another type: the icon cannot be located, so the zeros stay.
            }
        }
    }
}
