/*
 * Edits a packet encryption key stored as raw bytes and shows it both as hex and as printable
 * text, so either field changes the same bytes. Every successful write goes through KeyData, which
 * clears the bad-hex flag and announces all three forms together. Hex that cannot be parsed leaves
 * the old bytes in place and only sets the flag, which the indexer reports. IsValid then combines
 * the hex error with the EnableEncryption switch.
 */
using System;
using CNMVVMLibrary;
using CNPostSharp.Notification;


namespace SmartComModelLibrary.Model
{
    public class ChangePacketEncryptionModel : ModelBase
    {
        [Notify]
        public bool EnableEncryption { get; set; }

        private byte[] _KeyData;
        public byte[] KeyData
        {
            get { return this._KeyData; }
            set
            {
                this.RaisePropertyChanging(() => this.KeyData);
                this._KeyData = value;
                this._invalidHex = false;
                this.RaisePropertyChanged(() => this.KeyData);
                this.RaisePropertyChanged(() => this.KeyHexa);
                this.RaisePropertyChanged(() => this.KeyAscii);
            }
        }

        public string KeyHexa
        {
            get
            {
                return (this.KeyData != null ? this.KeyData.ToHex() : null);
            }
            set
            {
                try
                {

                    // On a parse failure the catch skips the KeyData setter. The bytes and
                    // notifications stay as they were, so the hex shown is still the last good key
                    // while the flag records the bad entry.
                    this.KeyData = value.HexToBytes();
                }
                catch
                {
                    this._invalidHex = true; // Keep value for validation
                }
            }
        }

        public string KeyAscii
        {
            get
            {
                string value = (this.KeyData != null ? this.KeyData.ToStr() : null);
                // Bytes that do not decode to printable ASCII (space to tilde) show as an empty
                // string instead of control characters. An empty decoded key also fails the
                // one-or-more regex and gives "".
                if (value != null && !Validators.ValidPrintableAsciiCharacters.IsMatch(value))
                    return "";
                return value;
            }
            set
            {
                this.KeyData = value.ToBytes();
            }
        }

        public bool IsValid
        {
            // Valid when the hex field has no error or encryption is switched off, so with
            // encryption off any key, even a bad one, passes.
            get { return this[this.GetPropertyName(() => this.KeyHexa)] == null || !this.EnableEncryption; }
        }

        public override string this[string columnName]
        {
            get
            {
                // Checks run in order. Bad hex is reported first. A key shown as empty text only
                // because its bytes are unprintable is not flagged on the text field. Otherwise
                // both fields need exactly 16 bytes, and an empty or null key returns a
                // blank-space error.
                if (this.IsPropertyName(columnName, () => this.KeyHexa) && this._invalidHex)
                    return "Invalid Characters";
                else if (this.IsPropertyName(columnName, () => this.KeyAscii)
                                && String.IsNullOrEmpty(this.KeyAscii) && !String.IsNullOrEmpty(this.KeyHexa))
                    return null; // Ignore
                else if (this.IsPropertyName(columnName, () => this.KeyHexa) || this.IsPropertyName(columnName, () => this.KeyAscii))
                {
                    if (this.KeyData == null || this.KeyData.Length == 0)
                    {
                        return " ";
                    }
                    else if (this.KeyData.Length != 16)
                    {
                        return "Invalid Key Length";
                    }                        
                }
                return null;
            }
        }

        private bool _invalidHex;
    }
}
