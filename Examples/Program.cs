/*
 * Runs each library part once, in a fixed order, and prints what comes back. The parts are the
 * reflection helpers, the module wrapper over two store entries, the browser emulation setting,
 * window style edits on one handle, the cryptography helpers, model validation and FillFrom, and
 * server settings change tracking. The window section installs its own window procedure before
 * sending data, and keeps that delegate reachable until after the send. The DES cipher made for
 * "secret" is reused as the stored password of the user record. Main is unsafe so it can pass the
 * addresses of two local struct entries.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.WindowsAPICodePack.InternetExplorer;
using Microsoft.ZENLEREX.ServiceManager.Common;
using SmartCom;
using SmartComModelLibrary;
using SmartComModelLibrary.Model;
using Standard;

/// <summary>One short run of each part's real code; the README's examples command starts it.</summary>
internal static class Program
{
    /// <summary>
    /// Target of the reflection call below; Add is private, so only CallPrivateMethod reaches it
    /// from Main.
    /// </summary>
    private class Sample
    {
        private int Add(int a, int b) { return a + b; }
    }

    /// <summary>
    /// Window procedure signature, so a managed lambda can be marshalled to user32 as a native
    /// callback.
    /// </summary>
    private delegate IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam);

    /// <summary>
    /// Bound to SetWindowLongPtrW with a delegate parameter, so the marshaller passes user32 a
    /// function pointer for the lambda.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "SetWindowLongPtrW")]
    private static extern IntPtr SetWindowProc(IntPtr hwnd, int index, WndProc proc);

    private static unsafe void Main()
    {
        Console.WriteLine("== ParameterMappingBuilder and Reflector");
        var builder = new ParameterMappingBuilder(new Guid("11111111-2222-3333-4444-555555555555"));
        builder.AddInRunbookParameterItem("Title", "System.WorkItem.Incident", "Title", new Guid("aaaaaaaa-bbbb-cccc-dddd-eeeeeeeeeeee"));
        Console.WriteLine(builder);
        // The call takes the target object, the method name and the arguments; 2 and 3 are boxed
        // into the object array, and the printed result is 5.
        Console.WriteLine("Add(2, 3) = " + new object().CallPrivateMethod(new Sample(), "Add", new object[] { 2, 3 }));
        // A name with no matching method ends in InvalidOperationException, and only its message
        // is printed.
        try { new object().CallPrivateMethod(new Sample(), "Missing", null); }
        catch (InvalidOperationException e) { Console.WriteLine(e.Message); }

        Console.WriteLine("== Module1 wrappers through the store");
        var target = new SConfigStore.SPhoneClient.CMUserNumberMappingViewEntry();
        var source = new SConfigStore.SPhoneClient.CMUserNumberMappingViewEntry();
        source.Object.Handle = new IntPtr(42);
        source.Object.Version = 7;
        // Both entries are locals of an unmanaged struct type, which is why their addresses can be
        // taken here; the next line prints target's fields and whether the returned pointer equals
        // target's address.
        var returned = Module1.wcc(&target, &source);
        Console.WriteLine("handle " + target.Object.Handle + ", version " + target.Object.Version + ", same pointer back: " + (returned == &target));

        Console.WriteLine("== InternetExplorer.EmulationMode");
        InternetExplorer.EmulationMode = IEEmulationMode.IE11;
        Console.WriteLine("EmulationMode = " + InternetExplorer.EmulationMode);

        Console.WriteLine("== WindowUtilities on window 0x1234");
        var hwnd = new IntPtr(0x1234);
        // The position argument packs x into the low 16 bits and y into the high 16 bits, so 5 |
        // (5 << 16) is 0x00050005, the point (5, 5).
        Console.WriteLine("style " + NativeMethods.GetWindowLongPtr(hwnd, GWL.STYLE).ToString("X8") + ", (5, 5) over client area: " + WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, new IntPtr(5 | (5 << 16))));
        WindowUtilities.RemoveMaximizeButton(hwnd);
        Console.WriteLine("without maximize button: " + NativeMethods.GetWindowLongPtr(hwnd, GWL.STYLE).ToString("X8"));
        WindowUtilities.RemoveWindowCaption(hwnd);
        Console.WriteLine("without caption: " + NativeMethods.GetWindowLongPtr(hwnd, GWL.STYLE).ToString("X8") + ", ex-style " + NativeMethods.GetWindowLongPtr(hwnd, GWL.EXSTYLE).ToString("X8") + ", (5, 5) over client area: " + WindowUtilities.IsOverClientArea(hwnd, IntPtr.Zero, new IntPtr(5 | (5 << 16))));
        WindowUtilities.SetWindowColorBrush(hwnd);
        WndProc proc = (h, msg, w, l) =>
        {
            // lParam is read as a COPYDATASTRUCT before msg is checked, and the check result is
            // printed next to the text found at lpData.
            var data = (WindowUtilities.COPYDATASTRUCT)Marshal.PtrToStructure(l, typeof(WindowUtilities.COPYDATASTRUCT));
            Console.WriteLine("WM_COPYDATA " + (msg == WindowUtilities.WM_COPYDATA) + ": " + Marshal.PtrToStringAuto(data.lpData));
            return IntPtr.Zero;
        };
        // Index -4 is the Win32 window procedure slot, so after this call the messages sent to the
        // window reach proc.
        SetWindowProc(hwnd, -4, proc);
        WindowUtilities.SendDataToWindow(hwnd, "hello window");
        // user32 holds only a function pointer made from proc; keeping the delegate reachable past
        // the send stops the garbage collector from freeing it while native code can still call
        // it.
        GC.KeepAlive(proc);

        Console.WriteLine("== SmartComCryptography");
        // true encrypts and false decrypts, as the round trip on the next line shows.
        var cipher = SmartComCryptography.SymmetricCrypt("secret".ToBytes(), true);
        Console.WriteLine("DES-CBC " + SmartComCryptography.ByteArrayToHexString(cipher) + " -> " + SmartComCryptography.SymmetricCrypt(cipher, false).ToStr());
        Console.WriteLine("SHA512(abc) " + SmartComCryptography.ByteArrayToHexString(SmartComCryptography.SHA512("abc".ToBytes())).Substring(0, 32) + "...");
        var key = SmartComCryptography.HexStringToByteArray("000102030405060708090A0B0C0D0E0F");
        var iv = SmartComCryptography.ComputeSaltedIV(new byte[16], 0x0102);
        Console.WriteLine("salted IV " + SmartComCryptography.ByteArrayToHexString(iv));
        var stream = SmartComCryptography.SymmetricStreamCrypt("stream data".ToBytes(), true, key, iv);
        Console.WriteLine("AES-128-CFB128 " + SmartComCryptography.ByteArrayToHexString(stream) + " -> " + SmartComCryptography.SymmetricStreamCrypt(stream, false, key, iv).ToStr());

        Console.WriteLine("== models: validation, notification, FillFrom");
        var autoLogin = new ChangeAutoLoginModel { Interval = "" };
        // The validation indexer gives a single space for an empty required field and an error
        // text for a failing rule, so both results print.
        Console.WriteLine("Interval \"\" gives \"" + autoLogin["Interval"] + "\", \"4\" gives \"" + new ChangeAutoLoginModel { Interval = "4" }["Interval"] + "\"");
        var firmware = new SC_Firmware();
        firmware.PropertyChanged += (s, e) => Console.WriteLine("SC_Firmware changed " + e.PropertyName);
        // Byte fields are UTF-8 buffers made by ToBytes; the handler subscribed above prints each
        // property that FillFrom announces.
        firmware.FillFrom(new sc_firmware { firmware_id = 5, firmware_name = "fw-1.2".ToBytes(), flags = 3, hw_version = 1, protocol_version = 2 });
        Console.WriteLine("firmware " + firmware.FirmwareNameShow + " " + firmware.HWVersionName + ", default " + firmware.IsDefault);
        var user = new SC_User();
        // The password field carries the hex text of the DES cipher made above, the stored form
        // that FillFrom turns back into the plain password.
        user.FillFrom(new sc_user_info_struct { config = new sc_user { user_id = 3, username = "jnovak".ToBytes(), realname = "Jan Novak".ToBytes(), password = SmartComCryptography.ByteArrayToHexString(cipher).ToBytes(), user_flags = 1 } });
        Console.WriteLine("user " + user.UID + " " + user.Login + " (" + user.FullName + "), password " + user.Password + ", administrator " + user.IsAdministrator);
        var member = new SC_UserInGroup();
        member.FillFrom(new sc_client_group { client_id = 3, group_id = 9 });
        Console.WriteLine("user " + member.UID + " in group " + member.GID);

        Console.WriteLine("== SC_ServerSettings");
        var settings = new SC_ServerSettings();
        // SetValue loads a received value without marking it edited, so dirty stays false and
        // GetValueBytes gives null.
        settings.SetValue(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT, BitConverter.GetBytes(8080));
        Console.WriteLine("HTTP port " + settings.SC_SERVER_PARAMETER_HTTP_PORT + ", dirty " + settings.IsDirty + ", bytes to send " + (settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT) == null ? "none" : "some"));
        settings.SC_SERVER_PARAMETER_HTTP_PORT = 8081;
        // After the edit, the bytes to send are BitConverter's little-endian form of 8081
        // (0x1F91), printed as 91-1F-00-00.
        Console.WriteLine("edited to 8081, dirty " + settings.IsDirty + ", bytes to send " + BitConverter.ToString(settings.GetValueBytes(sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT)));
        // Clearing IsDirty also clears the port's own edited flag, so GetValueBytes goes back to
        // null.
        settings.IsDirty = false;
        Console.WriteLine("after IsDirty = false, dirty " + settings.IsDirty);
    }
}
