/*
 * Declares the user32 SendMessage import for window messages with integer parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace ElmeLix.Apps
{
    public class Win32
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);
    }
}
