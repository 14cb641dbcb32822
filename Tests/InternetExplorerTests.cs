/*
 * Tests of the emulation mode property against its registry value under HKCU
 * FEATURE_BROWSER_EMULATION, named after the entry executable. Each test clears that value first
 * and last, so it starts with no value and leaves none behind.
 */
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.InternetExplorer;
using Xunit;

public class InternetExplorerTests
{
    private const string KeyPath = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";
    /// <summary>
    /// The value name the property is expected to use: the file name of the process's entry
    /// assembly.
    /// </summary>
    private static readonly string ExeName = Path.GetFileName(Assembly.GetEntryAssembly().Location);

    private static object StoredValue()
    {
        // OpenSubKey gives null when the key is absent, which reads as no stored value.
        using (var key = Registry.CurrentUser.OpenSubKey(KeyPath))
            return key == null ? null : key.GetValue(ExeName);
    }

    private static void Clear()
    {
        using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            key.DeleteValue(ExeName, false);
    }

    [Fact]
    public void EmulationModeSetReadsBack()
    {
        Clear();
        InternetExplorer.EmulationMode = IEEmulationMode.IE11;
        Assert.Equal(IEEmulationMode.IE11, InternetExplorer.EmulationMode);
        // IE11 is stored as the DWORD 11000, read back as a boxed int.
        Assert.Equal(11000, StoredValue());
        InternetExplorer.EmulationMode = IEEmulationMode.IE9Force;
        Assert.Equal(IEEmulationMode.IE9Force, InternetExplorer.EmulationMode);
        Clear();
    }

    [Fact]
    public void MissingOrNonNumberValueReadsAsIE7AndSettingIE7WritesNothing()
    {
        Clear();
        // With no value stored, the property reads as IE7.
        Assert.Equal(IEEmulationMode.IE7, InternetExplorer.EmulationMode);
        InternetExplorer.EmulationMode = IEEmulationMode.Default;
        // Setting Default writes no value at all.
        Assert.Null(StoredValue());
        using (var key = Registry.CurrentUser.CreateSubKey(KeyPath))
            key.SetValue(ExeName, "11000");
        // A string value, even one holding digits, is not read as a number and gives IE7.
        Assert.Equal(IEEmulationMode.IE7, InternetExplorer.EmulationMode);
        InternetExplorer.EmulationMode = IEEmulationMode.IE10;
        Assert.Equal(10000, StoredValue());
        Clear();
    }
}
