/*
 * Validates a password change form: the old password, a new one and its retyped copy, checked
 * through the per-property indexer. Each setter announces only its own property, and the indexer
 * reads the current values at the moment it is asked. The new and retyped passwords share the same
 * length and character rules, and each one reports a mismatch with the other. The old password is
 * checked for length only. Clear resets all three fields to empty strings, which the indexer then
 * reports as blank.
 */
using System;

using CNMVVMLibrary;

using RegEx = System.Text.RegularExpressions.Regex;

namespace SmartComModelLibrary.Model
{
    public class ChangePasswordModel : ModelBase
    {
        /// <summary>
        /// Matches any single character other than an ASCII letter, digit or underscore, so one
        /// match means the string holds a disallowed character.
        /// </summary>
        private static RegEx m_invalidCharactersRegex = new RegEx("[^A-Za-z0-9_]");

        private String _OldPassword;
        public String OldPassword
        {
            get { return this._OldPassword; }
            set
            {
                if (this._OldPassword != value)
                {
                    this._OldPassword = value;
                    this.RaisePropertyChanged(() => this.OldPassword);
                }
            }
        }
        private String _NewPassword;
        public String NewPassword
        {
            get { return this._NewPassword; }
            set
            {
                if (this._NewPassword != value)
                {
                    this._NewPassword = value;
                    this.RaisePropertyChanged(() => this.NewPassword);
                }
            }
        }
        private String _RetypedNewPassword;
        public String RetypedNewPassword
        {
            get { return this._RetypedNewPassword; }
            set
            {
                if (this._RetypedNewPassword != value)
                {
                    this._RetypedNewPassword = value;
                    this.RaisePropertyChanged(() => this.RetypedNewPassword);
                }
            }
        }

        public void Clear()
        {
            this.OldPassword = String.Empty;
            this.NewPassword = String.Empty;
            this.RetypedNewPassword = String.Empty;
        }

        /// <summary>
        /// str must not be null, because Regex.IsMatch rejects null; the indexer calls this only
        /// after its blank check. Example: "abc_12" returns false and "abc-12" returns true.
        /// </summary>
        public static bool ContainsInvalidCharacters(String str)
        {
            return m_invalidCharactersRegex.IsMatch(str);
        }

       
        /// <summary>
        /// Returns the text of the first failing rule for the named property, or null. A single
        /// space marks an empty or whitespace-only entry as an error without visible text. Lengths
        /// count characters and must be from 5 to 64 inclusive.
        /// </summary>
        public override String this[String columnName]
        {
            get
            {
                // Old Password
                if (this.IsPropertyName(columnName, () => this.OldPassword))
                {
                    if (String.IsNullOrWhiteSpace(this.OldPassword))
                        return " ";
                    if (this.OldPassword.Length < 5 || this.OldPassword.Length > 64)
                        return "Invalid Login Length";
                }

                // Retyped password
                if (this.IsPropertyName(columnName, () => this.RetypedNewPassword))
                {
                    if (String.IsNullOrWhiteSpace(this.RetypedNewPassword))
                        return " ";
                    if (this.RetypedNewPassword.Length < 5 || this.RetypedNewPassword.Length > 64)
                        return "Invalid Password Length";
                    if (ContainsInvalidCharacters(this.RetypedNewPassword))
                        return "Invalid Characters";
                    // Both the retyped and the new field report a mismatch, so whichever one the
                    // view checks again shows it. For example, "secret1" against "secret2" fails
                    // on either field.
                    if (this.RetypedNewPassword != this.NewPassword)
                        return "Retype Passwords must be same";
                }

                // New password
                if (this.IsPropertyName(columnName, () => this.NewPassword))
                {
                    if (String.IsNullOrWhiteSpace(this.NewPassword))
                        return " ";
                    if (this.NewPassword.Length < 5 || this.NewPassword.Length > 64)
                        return "Invalid Password Length";
                    if (ContainsInvalidCharacters(this.NewPassword))
                        return "Invalid Characters";
                    if (this.RetypedNewPassword != this.NewPassword)
                        return "Retype Passwords must be same";
                }

                return null;
            }
        }
    }
}
