/*
 * Changes the native title bar of a WPF window through user32 calls on its window handle: one
 * method hides the window icon, and the other removes the minimize button. Both read the current
 * style bits with GetWindowLong and write them back with one flag added or cleared.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Palladium.Common.Helpers
{
    public class WindowIconHelper
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_DLGMODALFRAME = 0x00000001;
        private const int SWP_NOSIZE = 0x0001;
        private const int SWP_NOMOVE = 0x0002;
        private const int SWP_NOZORDER = 0x0004;
        private const int SWP_FRAMECHANGED = 0x0020;
        private const uint WM_SETICON = 0x0080;

        private const int GWL_STYLE = -16;
        private const int WS_MINIMIZEBOX = 0x00020000; //Minimize button

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int index);
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);
        [DllImport("user32.dll")]
        private static extern bool SetWindowPos(IntPtr hwnd, IntPtr hwndInsertAfter,
        int x, int y, int width, int height, uint flags);
        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hwnd, uint msg, IntPtr wParam, IntPtr lParam);

        public static void RemoveIcon(Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            int exStyle = GetWindowLong(hwnd, GWL_EXSTYLE);
            // Adding the dialog-modal-frame extended style drops the icon from the caption.
            // SetWindowPos with SWP_FRAMECHANGED then redraws the frame without moving, resizing
            // or reordering the window.
            SetWindowLong(hwnd, GWL_EXSTYLE, exStyle | WS_EX_DLGMODALFRAME);
            SetWindowPos(hwnd, IntPtr.Zero, 0, 0, 0, 0, SWP_NOSIZE | SWP_NOMOVE | SWP_NOZORDER | SWP_FRAMECHANGED);
            // WM_SETICON with wParam 1 and then 0 clears the large and small icons.
            SendMessage(hwnd, WM_SETICON, new IntPtr(1), IntPtr.Zero);
            SendMessage(hwnd, WM_SETICON, IntPtr.Zero, IntPtr.Zero);
        }

        public static void DisableMinimizeButton(Window window)
        {
            IntPtr hwnd = new WindowInteropHelper(window).Handle;
            if (hwnd == IntPtr.Zero) { return; }

            int currentStyle = WindowIconHelper.GetWindowLong(hwnd, WindowIconHelper.GWL_STYLE);
            // Clears only the WS_MINIMIZEBOX bit and leaves every other style bit as it was read.
            WindowIconHelper.SetWindowLong(hwnd, WindowIconHelper.GWL_STYLE, (currentStyle & ~WS_MINIMIZEBOX));
        }
    }
}
