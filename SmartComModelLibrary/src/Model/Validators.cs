/*
 * Shared regex patterns and a byte-length check for validating user text.
 */
using System;
using System.Linq;

using RegEx = System.Text.RegularExpressions.Regex;

namespace SmartComModelLibrary.Model
{
    public class Validators
    {
        public static RegEx ValidCharacters = new RegEx(@"^[a-zA-Z0-9_\-]+$"); // Solely for files...
        public static RegEx ValidCharactersCzechDesc = new RegEx(@"^[a-zA-Z0-9_\-ěščřžýáíéůúďťňóĚŠČŘŽÝÁÍÉŮÚĎŤŇÓ\s]+$");// Solely for files...
        /// <summary>
        /// The whole string must be one or more characters from space to tilde, the printable ASCII
        /// range.
        /// </summary>
        public static RegEx ValidPrintableAsciiCharacters = new RegEx(@"^[ -~]+$");
        public static RegEx ValidPrintableCharacters = new RegEx(@"^[ -~ěščřžýáíéůúďťňóĚŠČŘŽÝÁÍÉŮÚĎŤŇÓ]+$");
        /// <summary>
        /// Anchored only at the start, so any string that begins with a word character or hyphen
        /// matches, whatever follows.
        /// </summary>
        public static RegEx ValidBegin = new RegEx(@"^[\w-]+");

        /// <summary>
        /// True when the byte form of the text is non-null and has at most maxLenght bytes.
        /// Example: a 10-byte result passes for 16 and fails for 8.
        /// </summary>
        public static bool ValidDecodeLenght(String toValidate, UInt32 maxLenght)
        {
            Byte[] data = toValidate.ToBytes();
            if (data != null && data.Count() <= maxLenght)
                return true;
            return false;
        }
    }
}
