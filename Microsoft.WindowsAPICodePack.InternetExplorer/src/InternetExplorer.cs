/*
 * Reads and writes a per-user registry value, named after the running executable's file name, that
 * holds its browser emulation mode. The getter falls back to IE7 when the key or an integer value
 * is missing, and the setter writes a DWORD only when the stored value differs.
 */
using System.Reflection;
using System.IO;
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.InternetExplorer {
	public static class InternetExplorer {
		static readonly string browserEmulationKeyPath = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

		public static IEEmulationMode EmulationMode {
			get {
				// Opened read-only, so reading never creates the key.
				using var key = Registry.CurrentUser.OpenSubKey(browserEmulationKeyPath, false);
				if (key == null) {
					return IEEmulationMode.IE7;
				}

				string exeName = Path.GetFileName(Assembly.GetEntryAssembly().Location);
				object value = key.GetValue(exeName);
				if (!(value is int)) {
					return IEEmulationMode.IE7;
				}

				return (IEEmulationMode)(int)value;
			}
			set {
				// Compares through the getter first, so setting IE7 when nothing is stored writes
				// nothing.
				if (EmulationMode == value) {
					return;
				}

				using var key = Registry.CurrentUser.CreateSubKey(browserEmulationKeyPath, RegistryKeyPermissionCheck.ReadWriteSubTree);
				string exeName = Path.GetFileName(Assembly.GetEntryAssembly().Location);
				object currentValue = key.GetValue(exeName);

				if (currentValue == null || !(currentValue is int) || (int)currentValue != (int)value) {
					key.SetValue(exeName, (int)value, RegistryValueKind.DWord);
				}
			}
		}
	}

	public enum IEEmulationMode {
		IE7 = 7000,
		IE8 = 8000,
		IE8Force = 8888,
		IE9 = 9000,
		IE9Force = 9999,
		IE10 = 10000,
		IE10Force = 10001,
		IE11 = 11000,
		IE11Force = 11001,
		/// <summary>
		/// Aliases IE7, the mode the getter reports when nothing usable is stored.
		/// </summary>
		Default = IE7
	}
}
