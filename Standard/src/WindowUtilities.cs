namespace Standard
{
    using System;
    using System.Runtime.InteropServices;

    public static class WindowUtilities
    {
        #region Constants

        private const int GWL_STYLE = -16;
        private const int WS_MAXIMIZEBOX = 0x10000;
        public const int WM_COPYDATA = 0x004A;

        #endregion Constants

        #region Window API

        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        [DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        #endregion Window API

        #region Communication API

        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hwnd, int msg, IntPtr wparam, ref COPYDATASTRUCT lparam);

        #endregion Communication API

        public static void RemoveWindowCaption(IntPtr hwnd)
        {
            const int WS_CAPTION = 0x00C00000;
            const int WS_DLGFRAME_THICKFRAME = 0x00440000;

            // Read and alter the style of the window as we want.
            IntPtr oldWindowLong = NativeMethods.GetWindowLongPtr(hwnd, GWL.STYLE);
            // ToInt32 keeps only the low 32 bits of the style value. The caption bits are
            // cleared and the dialog-frame and sizing-border bits set, keeping every other style
            // bit as it was.
            int newWindowLong = (oldWindowLong.ToInt32() & ~WS_CAPTION) | WS_DLGFRAME_THICKFRAME;
            NativeMethods.SetWindowLongPtr(hwnd, GWL.STYLE, new IntPtr(newWindowLong));

            // Mark the window as a tool window.
            const int WS_EX_TOOLWINDOW = 0x00000080;
            int exStyle = NativeMethods.GetWindowLongPtr(hwnd, GWL.EXSTYLE).ToInt32();
            NativeMethods.SetWindowLongPtr(hwnd, GWL.EXSTYLE, new IntPtr(exStyle | WS_EX_TOOLWINDOW));
        }

        public static bool IsOverClientArea(IntPtr hwnd, IntPtr wParam, IntPtr LParam)
        {
            // DefWindowProc performs the default hit test for the point packed in LParam. Any
            // result other than HT.CLIENT counts as outside the client area.
            return NativeMethods.DefWindowProc(hwnd, WM.NCHITTEST, wParam, LParam).ToInt32() == (int)HT.CLIENT;
        }

        public static void SetWindowColorBrush(IntPtr hwnd)
        {
            NativeMethods.SetWindowColorBrush(hwnd);
        }

        public static void SendDataToWindow(IntPtr hWnd, string data)
        {
            var copyData = new COPYDATASTRUCT();

            // Save stringUnicode to Unicode and save Unicode to COPYDATASTRUCT
            copyData.lpData = Marshal.StringToHGlobalAuto(data);

            // Save byte size to COPYDATASTRUCT
            copyData.cbData = data.Length * Marshal.SystemDefaultCharSize;

            // SendMessage blocks until the receiving window has handled WM_COPYDATA, so the buffer
            // stays valid for the whole call and can be freed right after it returns.
            SendMessage(hWnd, WM_COPYDATA, IntPtr.Zero, ref copyData);

            // The buffer from StringToHGlobalAuto is unmanaged and is freed only here, so an
            // exception thrown by SendMessage would leave it allocated.
            Marshal.FreeHGlobal(copyData.lpData);
        }

        public static void RemoveMaximizeButton(IntPtr hWnd)
        {
            int style = GetWindowLong(hWnd, GWL_STYLE);
            // Only the maximize bit is cleared; all other style bits are written back unchanged.
            style &= ~(WS_MAXIMIZEBOX);
            SetWindowLong(hWnd, GWL_STYLE, style);
        }
    }//class

}//namespace
