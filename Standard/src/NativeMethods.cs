/*
 * Wraps the user32 calls for window longs, the default window procedure and the class background
 * brush. Each public method converts the enums below to the ints user32 expects. The window-long
 * pair picks its 32- or 64-bit entry point by IntPtr.Size.
 */
namespace Standard
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>Window long indexes for GetWindowLongPtr and SetWindowLongPtr.</summary>
    internal enum GWL
    {
        /// <summary>
        /// Win32 index of the window style bits.
        /// </summary>
        STYLE = -16,
        /// <summary>
        /// Win32 index of the extended window style bits.
        /// </summary>
        EXSTYLE = -20,
    }

    /// <summary>Window messages.</summary>
    internal enum WM
    {
        NCHITTEST = 0x0084,
    }

    /// <summary>Hit-test results of WM_NCHITTEST.</summary>
    internal enum HT
    {
        /// <summary>
        /// Values follow the Win32 hit-test codes, so they can be returned from a WM_NCHITTEST
        /// handler as they are.
        /// </summary>
        NOWHERE = 0,
        CLIENT = 1,
        CAPTION = 2,
    }

    internal static class NativeMethods
    {
        /// <summary>
        /// Class-long index of the class background brush.
        /// </summary>
        private const int GCLP_HBRBACKGROUND = -10;
        /// <summary>
        /// System colour index of the window background, passed to GetSysColorBrush.
        /// </summary>
        private const int COLOR_WINDOW = 5;

        [DllImport("user32.dll", EntryPoint = "GetWindowLongW")]
        private static extern int GetWindowLong32(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtrW")]
        private static extern IntPtr GetWindowLongPtr64(IntPtr hwnd, int nIndex);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongW")]
        private static extern int SetWindowLong32(IntPtr hwnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
        private static extern IntPtr SetWindowLongPtr64(IntPtr hwnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll", EntryPoint = "DefWindowProcW")]
        private static extern IntPtr DefWindowProcW(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", EntryPoint = "SetClassLongPtrW")]
        private static extern IntPtr SetClassLongPtr(IntPtr hwnd, int nIndex, IntPtr dwNewLong);

        [DllImport("user32.dll")]
        private static extern IntPtr GetSysColorBrush(int nIndex);

        /// <summary>32-bit processes have only GetWindowLong; 64-bit ones use GetWindowLongPtr.</summary>
        public static IntPtr GetWindowLongPtr(IntPtr hwnd, GWL nIndex)
        {
            // On a 32-bit process IntPtr.Size is 4, and the int result is widened into an IntPtr
            // so both branches return the same type.
            return IntPtr.Size == 8 ? GetWindowLongPtr64(hwnd, (int)nIndex) : new IntPtr(GetWindowLong32(hwnd, (int)nIndex));
        }

        public static IntPtr SetWindowLongPtr(IntPtr hwnd, GWL nIndex, IntPtr dwNewLong)
        {
            // The 32-bit branch narrows the new value with ToInt32, which throws OverflowException
            // when a value does not fit in 32 bits.
            return IntPtr.Size == 8
                ? SetWindowLongPtr64(hwnd, (int)nIndex, dwNewLong)
                : new IntPtr(SetWindowLong32(hwnd, (int)nIndex, dwNewLong.ToInt32()));
        }

        public static IntPtr DefWindowProc(IntPtr hwnd, WM msg, IntPtr wParam, IntPtr lParam)
        {
            return DefWindowProcW(hwnd, (int)msg, wParam, lParam);
        }

        /// <summary>Gives the window's class the system window-colour brush as its background.</summary>
        public static void SetWindowColorBrush(IntPtr hwnd)
        {
            // The change is to the window class, so it applies to every window of that class and
            // not only to hwnd.
            SetClassLongPtr(hwnd, GCLP_HBRBACKGROUND, GetSysColorBrush(COLOR_WINDOW));
        }
    }
}
