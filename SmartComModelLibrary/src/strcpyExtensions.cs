using System;
using System.Text;

namespace SmartComModelLibrary
{
    /// <summary>Conversions between text and the NUL-terminated UTF-8 buffers of the native records.</summary>
    public static class strcpyExtensions
    {
        public static byte[] ToBytes(this string text)
        {
            return text == null ? null : Encoding.UTF8.GetBytes(text);
        }

        /// <summary>Decodes up to the first NUL byte, or the whole buffer when it has none.</summary>
        public static string ToStr(this byte[] data)
        {
            if (data == null)
                return null;
            int length = Array.IndexOf(data, (byte)0);
            return Encoding.UTF8.GetString(data, 0, length < 0 ? data.Length : length);
        }

        public static string ToHex(this byte[] data)
        {
            return SmartComCryptography.ByteArrayToHexString(data);
        }

        public static byte[] HexToBytes(this string hex)
        {
            return SmartComCryptography.HexStringToByteArray(hex);
        }
    }
}
