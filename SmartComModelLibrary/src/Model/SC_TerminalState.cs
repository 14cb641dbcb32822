/*
 * Turns a raw terminal state record into display-ready values. Text fields pass through ToStr, and
 * the roaming flag comes from a single 'Y' character. Local time is built from a Unix timestamp
 * plus a timezone counted in quarter hours. Signal is parsed from text after its "dB" suffix is
 * removed. The computed SignalInDbm depends on Signal, so the Signal setter announces both.
 * ActualTime relies on the Notify attribute instead of a hand-written setter.
 */
using CNMVVMLibrary;
using CNPostSharp.Notification;
using SmartCom;
using System;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Class representing SmartCom terminal's state. State is a human-readable.
    /// </summary>
    public class SC_TerminalState : ModelBase
    {
        /// <summary>
        /// Leaves every string null, Signal 0 and IsInRoaming false.
        /// </summary>
        public SC_TerminalState()
        {
            // Empty constructor
        }

        public SC_TerminalState(sc_terminal_state state)
        {
            Imei = state.imei.ToStr();
            OperatorName = state.operator_name.ToStr();
            OperatorId = state.operator_id.ToStr();
            Iccid = state.iccid.ToStr();
            Imsi = state.imsi.ToStr();
            // Any character other than an uppercase 'Y' counts as not roaming.
            IsInRoaming = state.in_roaming == 'Y';
            TerminalSerialNumber = state.terminal_ser_no.ToStr();
            TerminalFirmware = state.terminal_fw.ToStr();
            ModuleFirmware = state.modul_fw.ToStr();
            ModuleManufacturer = state.modul_manufacturer.ToStr();
            ModuleType = state.modul_type.ToStr();
            // Timezone is in quarter hours. 8 gives "UTC+2", -14 gives "UTC-3.5", with the minus
            // coming from the number itself, and 0 leaves plain "UTC". The number is formatted
            // with the current culture.
            string utcOffset = "UTC";
            if (state.timezone > 0)
                utcOffset += "+";
            if (state.timezone != 0)
                utcOffset += state.timezone / 4.0;
            // Timestamp is taken as seconds since the Unix epoch in UTC, then shifted by timezone
            // × 15 minutes to get the terminal's local clock. For example, timestamp 0 with
            // timezone 8 gives 1970-01-01 02:00:00 in current-culture format, followed by "
            // UTC+2".
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            ActualTime = dt.AddSeconds(state.timestamp).AddMinutes(state.timezone * 15).ToString() + " " + utcOffset;
            ushort signalLevel;
            // "17dB" becomes "17" and parses to 17. Negative, non-numeric or out-of-range text
            // fails TryParse, which leaves Signal at 0 and logs an error instead of throwing.
            if (ushort.TryParse(state.signal.ToStr().Replace("dB", ""), out signalLevel))
                Signal = signalLevel;
            else LogUtils.Error("SC_TerminalState: Unable to parse terminal signal. Possible data corruption or server-side error.");

        }

        /// <summary>
        /// This and every other string property compare with ordinal string equality, so null to ""
        /// counts as a change and raises a notification.
        /// </summary>
        private string _Imei;
        /// <summary>
        /// Terminal's IMEI
        /// </summary>
        public string Imei
        {
            get { return _Imei; }
            set
            {
                if (_Imei != value)
                {
                    _Imei = value;
                    RaisePropertyChanged(() => Imei);
                }
            }
        }

        private string _OperatorName;
        /// <summary>
        /// Mobile operator's name
        /// </summary>
        public string OperatorName
        {
            get { return _OperatorName; }
            set
            {
                if (_OperatorName != value)
                {
                    _OperatorName = value;
                    RaisePropertyChanged(() => OperatorName);
                }
            }
        }

        private string _OperatorId;
        /// <summary>
        /// Mobile operator ID (MCC+MNC)
        /// </summary>
        public string OperatorId
        {
            get { return _OperatorId; }
            set
            {
                if (_OperatorId != value)
                {
                    _OperatorId = value;
                    RaisePropertyChanged(() => OperatorId);
                }
            }
        }

        /// <summary>
        /// Raw signal reading in which 99 means the level is unknown; SignalInDbm interprets it.
        /// </summary>
        private ushort _Signal;
        /// <summary>
        /// Gets/sets signal level in dB
        /// </summary>
        public ushort Signal
        {
            get { return _Signal; }
            set
            {
                if (_Signal != value)
                {
                    _Signal = value;
                    RaisePropertyChanged(() => Signal);
                    // Raising SignalInDbm property changed event, cause it's depended on Signal
                    RaisePropertyChanged(() => SignalInDbm);
                }
            }
        }
        /// <summary>
        /// Gets signal level in dBm (converted from <see cref="Signal"/> value)
        /// </summary>
        public string SignalInDbm
        {
            get
            {
                // 99 is the unknown-level marker and is shown as "N/A" rather than converted.
                if (Signal == 99) return "N/A";
                // dBm = 2 × Signal − 113. Signal 0 gives −113, 10 gives −93 and 31 gives −51.
                int dbm = -1*(113 - (2*Signal));
                string strength;
                // Boundaries in raw units: up to 6 (−101) is "Very bad", 7–11 (−99 to −91) is
                // "Poor", 12–16 (−89 to −81) is "Good", and 17 or above (−79 upward) is "Strong".
                // For example, 10 gives "−93 dBm (Poor)".
                if (dbm <= -100) strength = "Very bad";
                else if (dbm <= -90) strength = "Poor";
                else if (dbm <= -80) strength = "Good";
                else strength = "Strong";
                return dbm + " dBm (" + strength + ")";
            }
        } 

        private string _Iccid;
        /// <summary>
        /// Terminal's ICCID
        /// </summary>
        public string Iccid
        {
            get { return _Iccid; }
            set
            {
                if (_Iccid != value)
                {
                    _Iccid = value;
                    RaisePropertyChanged(() => Iccid);
                }
            }
        }

        private string _Imsi;
        /// <summary>
        /// Terminal's IMSI
        /// </summary>
        public string Imsi
        {
            get { return _Imsi; }
            set
            {
                if (_Imsi != value)
                {
                    _Imsi = value;
                    RaisePropertyChanged(() => Imsi);
                }
            }
        }

        private bool _IsInRoaming;
        /// <summary>
        /// Whether terminal is in roaming or not
        /// </summary>
        public bool IsInRoaming
        {
            get { return _IsInRoaming; }
            set
            {
                if (_IsInRoaming != value)
                {
                    _IsInRoaming = value;
                    RaisePropertyChanged(() => IsInRoaming);
                }
            }
        }

        private string _TerminalSerialNumber;
        /// <summary>
        /// Terminal's serial number
        /// </summary>
        public string TerminalSerialNumber
        {
            get { return _TerminalSerialNumber; }
            set
            {
                if (_TerminalSerialNumber != value)
                {
                    _TerminalSerialNumber = value;
                    RaisePropertyChanged(() => TerminalSerialNumber);
                }
            }
        }

        private string _TerminalFirmware;
        /// <summary>
        /// Terminal's firmware version
        /// </summary>
        public string TerminalFirmware
        {
            get { return _TerminalFirmware; }
            set
            {
                if (_TerminalFirmware != value)
                {
                    _TerminalFirmware = value;
                    RaisePropertyChanged(() => TerminalFirmware);
                }
            }
        }

        private string _ModuleFirmware;
        /// <summary>
        /// GSM module's firmware version
        /// </summary>
        public string ModuleFirmware
        {
            get { return _ModuleFirmware; }
            set
            {
                if (_ModuleFirmware != value)
                {
                    _ModuleFirmware = value;
                    RaisePropertyChanged(() => ModuleFirmware);
                }
            }
        }

        private string _ModuleManufacturer;
        /// <summary>
        /// GSM module's manufacturer
        /// </summary>
        public string ModuleManufacturer
        {
            get { return _ModuleManufacturer; }
            set
            {
                if (_ModuleManufacturer != value)
                {
                    _ModuleManufacturer = value;
                    RaisePropertyChanged(() => ModuleManufacturer);
                }
            }
        }

        private string _ModuleType;
        /// <summary>
        /// GSM module's type
        /// </summary>
        public string ModuleType
        {
            get { return _ModuleType; }
            set
            {
                if (_ModuleType != value)
                {
                    _ModuleType = value;
                    RaisePropertyChanged(() => ModuleType);
                }
            }
        }

        /// <summary>
        /// Gets actual terminal's time
        /// </summary>
        [Notify]
        public string ActualTime { set; get; }
    }
}
