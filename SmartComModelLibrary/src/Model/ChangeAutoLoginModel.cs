/*
 * Holds the auto-login switch, a password and an interval typed as text, and validates the
 * interval through the per-property indexer. The interval stays a string so that any typed text
 * can be kept and reported as an error. IntegerInterval gives the parsed number, or -1 when the
 * text is not an integer. The password is stored and announced but never validated.
 */
using CNMVVMLibrary;
using CNPostSharp.Notification;
using System;

namespace SmartComModelLibrary.Model
{
    public class ChangeAutoLoginModel : ModelBase
    {
        private bool _AllowAutoLogin;
        public bool AllowAutoLogin
        {
            get { return this._AllowAutoLogin; }
            set
            {
                if (this._AllowAutoLogin != value)
                {
                    this._AllowAutoLogin = value;
                    this.RaisePropertyChanged(() => this.AllowAutoLogin);
                }
            }
        }

        private String _Password;
        public String Password
        {
            get { return this._Password; }
            set
            {
                if (this._Password != value)
                {
                    this._Password = value;                    
                    this.RaisePropertyChanged(() => this.Password);
                }
            }
        }


        /// <summary>
        /// Setting the text also announces IntegerInterval, because that value is parsed from this
        /// text on every read.
        /// </summary>
        public String Interval
        {
            get { return this._Interval; }
            set
            {
                if (this._Interval != value)
                {
                    this._Interval = value;
                    this.RaisePropertyChanged(() => this.Interval);
                    this.RaisePropertyChanged(() => this.IntegerInterval);
                }
            }
        }
        private String _Interval;

        public int IntegerInterval
        {
            // Parses on each read: "30" gives 30, while null, "" or "abc" give -1, so callers must
            // check for -1. The 5 to 300 range is not applied here.
            get { int val; return (int.TryParse(this.Interval, out val) ? val : -1); }
        }

        /// <summary>
        /// Returns an error text for the named property, or null when it is fine; only Interval is
        /// checked. A blank entry returns a single space, which is non-null and so marks an error
        /// without visible words. Example: "4" gives "Minimum 5 seconds", "301" gives "Maximum 300
        /// seconds", and "60" passes.
        /// </summary>
        public override String this[String columnName]
        {
            get
            {
                if (this.IsPropertyName(columnName, () => this.Interval))
                {
                    const int cMinimum = 5;
                    const int cMaximum = 300;
                    if (String.IsNullOrWhiteSpace(this.Interval))
                        return " ";
                    int value;
                    if (!int.TryParse(this.Interval, out value))
                        return "Not an integer";
                    if (value < cMinimum)
                        return "Minimum " + cMinimum + " seconds";
                    if (value > cMaximum)
                        return "Maximum " + cMaximum + " seconds";
                }
                return null;
            }
        }
    }
}
