/*
 * Exercises WindowUtilities on handle values taken from a counter, reading styles back through
 * NativeMethods.GetWindowLongPtr. For copy-data it installs a managed window procedure that
 * records what arrives. Each test takes a fresh handle, so style changes made by one test do not
 * reach another.
 */
using System;
using System.Runtime.InteropServices;
using Standard;
using Xunit;

public class WindowUtilitiesTests
{
    private const int WS_CAPTION = 0x00C00000, WS_MAXIMIZEBOX = 0x10000, WS_EX_TOOLWINDOW = 0x80;
    /// <summary>
    /// The first handle is 0x5001. Tests run one at a time under the assembly-wide
    /// DisableTestParallelization setting, so this plain pre-increment is not run by two tests at
    /// once.
    /// </summary>
    private static int nextWindow = 0x5000;

    private delegate IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
    private static extern IntPtr SetWindowProc(IntPtr hwnd, int index, WndProc proc);

    [DllImport("user32.dll", EntryPoint = "GetClassLongPtrW")]
    private static extern IntPtr GetClassLongPtr(IntPtr hwnd, int index);

    private static IntPtr NewWindow() { return new IntPtr(++nextWindow); }

    private static int Style(IntPtr hwnd, GWL index) { return NativeMethods.GetWindowLongPtr(hwnd, index).ToInt32(); }

    /// <summary>
    /// Packs x into the low word and y into the high word, as in a mouse lParam. For example,
    /// Point(10, 5) is 0x0005000A. Point(-1, 100) has low word 0xFFFF, which reads back as -1 when
    /// taken as signed.
    /// </summary>
    private static IntPtr Point(int x, int y) { return new IntPtr((x & 0xFFFF) | (y << 16)); }

    [Fact]
    public void RemoveWindowCaptionTurnsTheCaptionIntoClientArea()
    {
        var hwnd = NewWindow();
        int before = Style(hwnd, GWL.STYLE);
        // A point 5 pixels from the top is not client area at first; once the caption is removed,
        // the same point must count as client area.
        Assert.False(WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, Point(10, 5)));

        WindowUtilities.RemoveWindowCaption(hwnd);

        Assert.Equal((before & ~WS_CAPTION) | 0x00440000, Style(hwnd, GWL.STYLE));
        Assert.Equal(WS_EX_TOOLWINDOW, Style(hwnd, GWL.EXSTYLE) & WS_EX_TOOLWINDOW);
        Assert.True(WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, Point(10, 5)));
    }

    [Fact]
    public void IsOverClientAreaOnlyForPointsInsideBelowTheCaption()
    {
        var hwnd = NewWindow();
        Assert.True(WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, Point(10, 100)));
        Assert.False(WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, Point(-1, 100)));
        Assert.False(WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, Point(10, 1000)));
    }

    [Fact]
    public void RemoveMaximizeButtonClearsOnlyThatBit()
    {
        var hwnd = NewWindow();
        int before = Style(hwnd, GWL.STYLE);
        // Precondition: a fresh window has the maximize box set, so the later check cannot pass by
        // accident.
        Assert.Equal(WS_MAXIMIZEBOX, before & WS_MAXIMIZEBOX);
        WindowUtilities.RemoveMaximizeButton(hwnd);
        Assert.Equal(before & ~WS_MAXIMIZEBOX, Style(hwnd, GWL.STYLE));
    }

    [Fact]
    public void SetWindowColorBrushGivesTheClassTheWindowColourBrush()
    {
        var hwnd = NewWindow();
        WindowUtilities.SetWindowColorBrush(hwnd);
        Assert.NotEqual(IntPtr.Zero, GetClassLongPtr(hwnd, -10));
    }

    [Fact]
    public void SendDataToWindowDeliversTheTextAsCopyData()
    {
        var hwnd = NewWindow();
        string received = null;
        int size = 0;
        WndProc proc = (h, msg, w, l) =>
        {
            Assert.Equal(WindowUtilities.WM_COPYDATA, msg);
            var data = (WindowUtilities.COPYDATASTRUCT)Marshal.PtrToStructure(l, typeof(WindowUtilities.COPYDATASTRUCT));
            received = Marshal.PtrToStringAuto(data.lpData);
            size = data.cbData;
            return IntPtr.Zero;
        };
        // Index -4 is the window-procedure slot; the delegate is marshalled to a native function
        // pointer that receives the message.
        SetWindowProc(hwnd, -4, proc);

        WindowUtilities.SendDataToWindow(hwnd, "hello");

        // Native code holds only a function pointer to proc, so the delegate must stay reachable
        // until after the send.
        GC.KeepAlive(proc);
        Assert.Equal("hello", received);
        // With 2-byte characters this is 10 bytes: the five characters of the text, with no
        // terminator counted.
        Assert.Equal(5 * Marshal.SystemDefaultCharSize, size);
    }
}
