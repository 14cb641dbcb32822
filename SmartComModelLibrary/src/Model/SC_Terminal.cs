/*
 * Holds one networked terminal as a change-notifying model that is filled from the native SmartCom
 * structures and checked by a per-property validation indexer. The three FillFrom overloads copy
 * configuration, connection state and firmware data into properties whose setters raise
 * notifications for themselves and for any computed properties that depend on them. Static state
 * shared by all instances (AllTerminals, AllFirmwares, SelectedFirmware) drives
 * CheckHWCompatibility, which sets IsHWCompatible on each terminal; that setter in turn deselects
 * the terminal's firmware when it stops being compatible. AllTerminals must be assigned before
 * SelectedFirmware is set or AllFirmwares raises a change, because both loop over it without a
 * null check.
 */
namespace SmartComModelLibrary.Model {
    using System;
    using CNMVVMLibrary;
    using System.Linq;
    using SmartCom;
    using CNPostSharp.Notification;
    using System.Text.RegularExpressions;
    public class SC_Terminal : ModelBase, IFillable<SmartCom.sc_terminal>, IFillable<sc_terminal_info_struct>, IFillable<sc_terminal_fw> {
        public ObservableCollectionEx<SC_Group> Groups { get; set; }
        public ObservableCollectionEx<SC_TerminalPortSetup> PortSetups { get; set; }

        /// <summary>
        /// Shared list of all terminals: it is the set rechecked for firmware compatibility, and
        /// the validation indexer searches it for duplicate names and serial numbers, skipping that
        /// search while it is null.
        /// </summary>
        public static ObservableCollectionEx<SC_Terminal> AllTerminals { get; set; }
        private static ObservableCollectionEx<SC_Firmware> _AllFirmwares;
        /// <summary>
        /// Assigning a new collection only subscribes to its later changes; terminals are not
        /// rechecked at assignment time, only when the collection changes or SelectedFirmware is
        /// set.
        /// </summary>
        public static ObservableCollectionEx<SC_Firmware> AllFirmwares {
            get { return _AllFirmwares; }
            set {
                if (_AllFirmwares != value) {
                    _AllFirmwares = value;
                    _AllFirmwares.CollectionChanged += _AllFirmwares_CollectionChanged;
                }
            }
        }

        /// <summary>
        /// Any add, remove or reset in the firmware list can change which hardware revisions are
        /// supported, so every terminal is recomputed.
        /// </summary>
        private static void _AllFirmwares_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            if (AllFirmwares == null) return;

            foreach (SC_Terminal terminal in AllTerminals) {
                CheckHWCompatibility(terminal);
            }
        }

        [Notify]
        public SC_TerminalFirmware TerminalFirmware { get; set; }
        private static SC_Firmware _SelectedFirmware;
        /// <summary>
        /// Static, so one selection applies to every terminal; changing it re-evaluates
        /// compatibility for all of them.
        /// </summary>
        public static SC_Firmware SelectedFirmware {
            get { return _SelectedFirmware; }
            set {
                if (_SelectedFirmware != value) {
                    _SelectedFirmware = value;

                    foreach (SC_Terminal terminal in AllTerminals) {
                        CheckHWCompatibility(terminal);
                    }
                }
            }
        }

        #region Computed Properties
        /// <summary>
        /// A terminal is compatible when some known firmware targets its HWRevision and, if a
        /// firmware is selected, that selection targets the same revision. Example: HWRevision 2,
        /// list containing HWVersion 2, selection with HWVersion 1 gives false; with no selection
        /// it gives true. HWRevision 0 always gives false.
        /// </summary>
        private static void CheckHWCompatibility(SC_Terminal terminal) {
            bool newVal = AllFirmwares != null && terminal.HWRevision != 0 && AllFirmwares.Contains(fw => fw.HWVersion == terminal.HWRevision);

            terminal.IsHWCompatible = newVal && (_SelectedFirmware == null || terminal.HWRevision == _SelectedFirmware.HWVersion);
        }
        #endregion

        public SC_Terminal() {
            Groups = new ObservableCollectionEx<SC_Group>();
            Groups.Ref(x => x.Terminals, this);

            PortSetups = new ObservableCollectionEx<SC_TerminalPortSetup>();

            // HWRevision is still 0 here, so the result is false and stays false until a revision
            // is assigned.
            CheckHWCompatibility(this);
        }

        #region Automated Properties
        private uint _TID;
        /// <summary>
        /// Terminal identity; the duplicate checks in the validation indexer compare against it so
        /// a terminal never conflicts with itself.
        /// </summary>
        public uint TID {
            get { return _TID; }
            set {
                if (_TID != value) {
                    _TID = value;
                    RaisePropertyChanged(() => TID);
                }
            }
        }

        private string _Password;
        public string Password {
            get { return _Password; }
            set {
                if (_Password != value) {
                    _Password = value;
                    RaisePropertyChanged(() => Password);
                }
            }
        }

        private string _SerialNumber;
        public string SerialNumber {
            get { return _SerialNumber; }
            set {
                if (_SerialNumber != value) {
                    _SerialNumber = value;
                    RaisePropertyChanged(() => SerialNumber);
                }
            }
        }

        private string _Description;
        public string Description {
            get { return _Description; }
            set {
                if (_Description != value) {
                    _Description = value;
                    RaisePropertyChanged(() => Description);
                }
            }
        }

        private string _Name;
        public string Name {
            get { return _Name; }
            set {
                if (_Name != value) {
                    _Name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        /// <summary>
        /// Derived from HWRevision and WMBusCount: revision 2 gives "SmartCOM PRO ETH", revision 1
        /// gives "SmartCOM" with no wM-Bus channels and "SmartCOM PRO" with one or more, anything
        /// else gives "UNKNOWN".
        /// </summary>
        public string DeviceType { get { return HWRevision == 2 ? "SmartCOM PRO ETH" : HWRevision == 1 ? WMBusCount == 0 ? "SmartCOM" : WMBusCount > 0 ? "SmartCOM PRO" : "UNKNOWN" : "UNKNOWN"; } }

        /// <summary>
        /// True for revision 2, or for revision 1 with at least one wM-Bus channel, the same split
        /// that separates "SmartCOM PRO" from "SmartCOM".
        /// </summary>
        public bool HasRtc { get { return HWRevision == 2 || (HWRevision == 1 && WMBusCount > 0); } }

        private uint _HWRevision;
        public uint HWRevision {
            get { return _HWRevision; }
            set {
                if (_HWRevision != value) {
                    // HWVersionName, DeviceType and HasRtc have no setters of their own, so their
                    // notifications are raised here, and compatibility is recomputed because it
                    // depends on the revision.
                    _HWRevision = value;
                    RaisePropertyChanged(() => HWRevision);
                    RaisePropertyChanged(() => HWVersionName);
                    RaisePropertyChanged(() => DeviceType);
                    RaisePropertyChanged(() => HasRtc);

                    CheckHWCompatibility(this);
                }
            }
        }

        public string HWVersionName {
            // Revision 1 gives "SC", 2 gives "SCE", 0 gives "UNKNOWN", any other value such as 3
            // gives "HW: 3".
            get { return HWRevision == 1 ? "SC" : HWRevision == 2 ? "SCE" : HWRevision == 0 ? "UNKNOWN" : "HW: " + HWRevision; }
        }

        private bool _IsHWCompatible;
        public bool IsHWCompatible {
            get { return _IsHWCompatible; }
            set {
                if (_IsHWCompatible != value) {
                    _IsHWCompatible = value;
                    RaisePropertyChanged(() => IsHWCompatible);
                    // Only a change to false deselects the firmware; becoming compatible again
                    // does not reselect it.
                    if (!_IsHWCompatible && TerminalFirmware != null) TerminalFirmware.IsSelected = false;
                }
            }
        }

        private byte _RelaysCount;
        public byte RelaysCount {
            get { return _RelaysCount; }
            set {
                if (_RelaysCount != value) {
                    _RelaysCount = value;
                    RaisePropertyChanged(() => RelaysCount);
                }
            }
        }

        private byte _DInputsCount;
        public byte DInputsCount {
            get { return _DInputsCount; }
            set {
                if (_DInputsCount != value) {
                    _DInputsCount = value;
                    RaisePropertyChanged(() => DInputsCount);
                }
            }
        }

        private byte _AInputsCount;
        public byte AInputsCount {
            get { return _AInputsCount; }
            set {
                if (_AInputsCount != value) {
                    _AInputsCount = value;
                    RaisePropertyChanged(() => AInputsCount);
                }
            }
        }

        private byte _WMBusCount;
        public byte WMBusCount {
            get { return _WMBusCount; }
            set {
                if (_WMBusCount != value) {
                    _WMBusCount = value;
                    RaisePropertyChanged(() => WMBusCount);
                    // DeviceType and HasRtc also depend on this count, so they are notified too.
                    RaisePropertyChanged(() => DeviceType);
                    RaisePropertyChanged(() => HasRtc);
                }
            }
        }

        private string _IPAdress;
        public string IPAdress {
            get { return _IPAdress; }
            set {
                if (_IPAdress != value) {
                    _IPAdress = value;
                    RaisePropertyChanged(() => IPAdress);
                }
            }
        }

        private sc_conn_states _ConnState;
        public sc_conn_states ConnState {
            get { return _ConnState; }
            set {
                if (_ConnState != value) {
                    _ConnState = value;
                    // IsOnline has no setter, so its backing field is written here and its
                    // notification raised alongside ConnState; it is true only for the
                    // IP-connected and authorized states.
                    _IsOnline = value == sc_conn_states.sc_conn_state_ipconnected || value == sc_conn_states.sc_conn_authorized;
                    RaisePropertyChanged(() => ConnState);
                    RaisePropertyChanged(() => IsOnline);
                    RaisePropertyChanged(() => IsConnectionEncrypted);
                }
            }
        }

        private sc_conn _Conn;
        public sc_conn Conn {
            get { return _Conn; }
            set {
                // Unlike the other setters there is no equality check, so every assignment raises
                // both notifications.
                _Conn = value;
                RaisePropertyChanged(() => Conn);
                RaisePropertyChanged(() => IsConnectionEncrypted);
            }
        }

        private bool _IsOnline;
        public bool IsOnline {
            get { return _IsOnline; }
        }

        /// <summary>
        /// Requires both the connection's packet-encryption flag to be nonzero and the terminal to
        /// be online, so an offline terminal never reports encryption.
        /// </summary>
        public bool IsConnectionEncrypted { get { return (Conn.is_packet_encryption_enabled != 0 && IsOnline); } }
        #endregion

        #region IFillable
        /// <summary>
        /// Strings are converted from the native buffers with ToStr. The stored password arrives as
        /// a hex string, is converted to bytes and passed through SymmetricCrypt before being kept
        /// as text. Setting HWRevision triggers a compatibility recheck during the fill.
        /// </summary>
        public void FillFrom(sc_terminal data) {
            TID = data.terminal_id;
            SerialNumber = data.ser_no.ToStr();
            Name = data.terminalname.ToStr();
            Description = data.desc.ToStr();
            byte[] decodeKey = SmartComCryptography.HexStringToByteArray(data.password.ToStr());
            Password = SmartComCryptography.SymmetricCrypt(decodeKey, false, true, true).ToStr();
            HWRevision = data.hw_revision;
            DInputsCount = data.d_inputs_count;
            AInputsCount = data.a_inputs_count;
            WMBusCount = data.wmbus_count;
            RelaysCount = data.relays_count;
        }
        /// <summary>
        /// Configuration is copied first, then the connection; ConnState is set before Conn so
        /// IsOnline is already current when IsConnectionEncrypted is notified for Conn.
        /// </summary>
        public void FillFrom(sc_terminal_info_struct data) {
            FillFrom(data.config);
            ConnState = data.connection.state;
            IPAdress = data.connection.ip_addr.ToStr();
            Conn = data.connection;
        }
        /// <summary>
        /// The firmware model is created on first use and reused afterwards; the terminal then
        /// takes its TID from the firmware data.
        /// </summary>
        public void FillFrom(sc_terminal_fw source) {
            if (TerminalFirmware == null) TerminalFirmware = new SC_TerminalFirmware();
            TerminalFirmware.FillFrom(source);

            if (TID != TerminalFirmware.TID) TID = TerminalFirmware.TID;
        }
        #endregion

        #region Validation
        /// <summary>
        /// Exactly two, four and four digits separated by hyphens, for example "12-3456-7890".
        /// </summary>
        static Regex serNumberFormat = new Regex("^[0-9]{2}-[0-9]{4}-[0-9]{4}$");

        /// <summary>
        /// Returns null when the named property is valid, a single space for an empty required
        /// field, and otherwise the first failing rule's message; checks run in order, so a
        /// three-character name reports its length before any character check.
        /// </summary>
        public override string this[string columnName] {
            get {
                if (IsPropertyName(columnName, () => Name)) {
                    if (String.IsNullOrWhiteSpace(Name)) return " ";
                    if (Name.Length < 5 || Name.Length > 32) return "Invalid Terminal Name Length";
                    if (!Validators.ValidCharacters.IsMatch(Name)) return "Invalid Characters";
                    // A name or serial number counts as taken only when another terminal with a
                    // different TID already uses it.
                    if (AllTerminals != null && AllTerminals.Contains(terminal => terminal.Name == Name && terminal.TID != TID)) return "Terminal Already Exists";
                }
                if (IsPropertyName(columnName, () => SerialNumber)) {
                    if (String.IsNullOrWhiteSpace(SerialNumber)) return " ";
                    if (!serNumberFormat.IsMatch(SerialNumber)) return "Invalid Format 00-0000-0000";
                    if (AllTerminals != null && AllTerminals.Contains(terminal => terminal.SerialNumber == SerialNumber && terminal.TID != TID)) return "Serial Number Already Exists";
                }
                if (IsPropertyName(columnName, () => Password)) {
                    if (String.IsNullOrWhiteSpace(Password)) return " ";
                    // Accepted length is 5 to 64 characters inclusive.
                    if (Password.Length < 5 || Password.Length > 64) return "Invalid Password Length";
                    if (!Validators.ValidCharacters.IsMatch(Password)) return "Invalid Characters";
                }
                if (IsPropertyName(columnName, () => Description)) {
                    // An empty description is allowed and reported with an empty string rather
                    // than an error.
                    if (String.IsNullOrWhiteSpace(Description)) return String.Empty;
                    // Length is checked by Validators.ValidDecodeLenght with a limit of 256, then
                    // characters by the description-specific pattern.
                    if (!Validators.ValidDecodeLenght(Description, 256u)) return "Invalid Description Length";
                    if (!Validators.ValidCharactersCzechDesc.IsMatch(Description)) return "Invalid Characters";
                }

                return null;
            }
        }
        #endregion
    }
}
