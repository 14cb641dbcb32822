/*
 * Holds one server's settings for an editing screen. SetValue decodes each parameter's raw bytes
 * into a typed property and then clears that parameter's dirty flag. User edits go through the
 * property setters, which set the flag, and GetValueBytes encodes only flagged values back to
 * bytes, returning null for the rest. IsDirty combines the editable flags, and assigning it false
 * resets the flags its setter lists. Read-only licence and clock values feed display strings such
 * as NumLicensedUsers, LicenseNotice and ServerTime, which are recomputed on every read, while the
 * string indexer validates the editable fields for the view.
 */
using System;
using System.Linq;
using System.Text;
using SmartCom;
using CNMVVMLibrary;
using System.IO;
using CNPostSharp.Notification;

namespace SmartComModelLibrary.Model
{
    public class SC_ServerSettings : ModelBase
    {
        /// <summary>
        /// Backing field of PacketEncryptionMode; because it is public, writing it directly skips
        /// the change notifications and the dirty flag that the property setter raises.
        /// </summary>
        public PacketEncryptionMode _PacketEncryptionMode;

        public SC_ServerSettings()
        {
            // EnableEncryption is assigned before the handler is attached, so any change event
            // raised by that assignment does not mark the key as changed on a fresh instance.
            PacketEncryptionModel = new ChangePacketEncryptionModel();
            PacketEncryptionModel.EnableEncryption = true;
            PacketEncryptionModel.PropertyChanged += PacketEncryptionModel_PropertyChanged;
        }

        /// <summary>
        /// Any property change on the encryption model, not only the key text, marks the key
        /// parameter dirty, and GetValueBytes then sends KeyHexa; SetValue relies on this when it
        /// clears the flag after assigning a key received from the server.
        /// </summary>
        void PacketEncryptionModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY = true;
            RaisePropertyChanged(() => IsDirty);
        }


        /// <summary>
        /// Set by the setter below and cleared by SetValue or by assigning IsDirty false;
        /// GetValueBytes sends the mode's Id only while this is true.
        /// </summary>
        public bool IsDirty_PacketEncryptionMode { get; set;}

        public PacketEncryptionMode PacketEncryptionMode
        {
            get { return _PacketEncryptionMode; }
            // An equal value is ignored, so it raises no notification and sets no flag;
            // PacketEncryptionModel is announced as well, so views bound to the model refresh
            // together with the mode.
            set { if (_PacketEncryptionMode != value)
            {
                RaisePropertyChanging(() => PacketEncryptionMode);
                IsDirty_PacketEncryptionMode = true;
                _PacketEncryptionMode = value;
                RaisePropertyChanged(() => PacketEncryptionMode);
                RaisePropertyChanged(() => PacketEncryptionModel);    
                RaisePropertyChanged(() => IsDirty);
            }
            }
        }
        public ChangePacketEncryptionModel PacketEncryptionModel { get; set; }

        /// <summary>
        /// Each editable parameter below follows one pattern: a public dirty flag, a backing field,
        /// and a setter that ignores equal values. The integers are nullable so that an emptied
        /// input field can hold null, which the indexer reports as an error.
        /// </summary>
        public bool IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT { get; set; }
        private int? _SC_SERVER_PARAMETER_LISTEN_PORT;
        public int? SC_SERVER_PARAMETER_LISTEN_PORT {
            get { return _SC_SERVER_PARAMETER_LISTEN_PORT; }
            set { if (_SC_SERVER_PARAMETER_LISTEN_PORT != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_LISTEN_PORT);
                // Inside the inequality check this expression is always true, so any edit marks
                // the field dirty; setting it back to the original value later still leaves it
                // dirty until SetValue or IsDirty = false clears it.
                IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT = (_SC_SERVER_PARAMETER_LISTEN_PORT != value);
                _SC_SERVER_PARAMETER_LISTEN_PORT = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_LISTEN_PORT);
                RaisePropertyChanged(() => IsDirty);
            } }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_HTTP_PORT { get; set; }
        private int? _SC_SERVER_PARAMETER_HTTP_PORT;
        public int? SC_SERVER_PARAMETER_HTTP_PORT
        {
            get { return _SC_SERVER_PARAMETER_HTTP_PORT; }
            set { if (_SC_SERVER_PARAMETER_HTTP_PORT != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_HTTP_PORT);
                IsDirty_SC_SERVER_PARAMETER_HTTP_PORT = (_SC_SERVER_PARAMETER_HTTP_PORT != value);
                _SC_SERVER_PARAMETER_HTTP_PORT = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_HTTP_PORT);
                RaisePropertyChanged(() => IsDirty);
            } }
        }
        public bool IsDirty_SC_SERVER_PARAMETER_AT_PORT { get; set; }
        private int? _SC_SERVER_PARAMETER_AT_PORT;
        public int? SC_SERVER_PARAMETER_AT_PORT
        {
            get { return _SC_SERVER_PARAMETER_AT_PORT; }
            set { if (_SC_SERVER_PARAMETER_AT_PORT != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_AT_PORT);
                IsDirty_SC_SERVER_PARAMETER_AT_PORT = (_SC_SERVER_PARAMETER_AT_PORT != value);
                _SC_SERVER_PARAMETER_AT_PORT = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_AT_PORT);
                RaisePropertyChanged(() => IsDirty);
            } }
        }
        public bool IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL { get; set; }
        private int? _SC_SERVER_PARAMETER_LOG_LEVEL;
        public int? SC_SERVER_PARAMETER_LOG_LEVEL
        {
            get { return _SC_SERVER_PARAMETER_LOG_LEVEL; }
            set { if (_SC_SERVER_PARAMETER_LOG_LEVEL != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_LOG_LEVEL);
                IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL = (_SC_SERVER_PARAMETER_LOG_LEVEL != value);
                _SC_SERVER_PARAMETER_LOG_LEVEL = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_LOG_LEVEL);
                RaisePropertyChanged(() => IsDirty);
            } }
        }
        public bool IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON { get; set; }
        private int? _SC_SERVER_PARAMETER_MAX_USER_TCP_CON;
        public int? SC_SERVER_PARAMETER_MAX_USER_TCP_CON
        {
            get { return _SC_SERVER_PARAMETER_MAX_USER_TCP_CON; }
            set { if (_SC_SERVER_PARAMETER_MAX_USER_TCP_CON != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_MAX_USER_TCP_CON);
                IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON = (_SC_SERVER_PARAMETER_MAX_USER_TCP_CON != value);
                _SC_SERVER_PARAMETER_MAX_USER_TCP_CON = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_MAX_USER_TCP_CON);
                RaisePropertyChanged(() => IsDirty);
            } }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON { get; set; }
        private int? _SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON;
        public int? SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON
        {
            get { return _SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON; }
            set { if (_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON);
                IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON = (_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON != value);
                _SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON = value; 
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON);
                RaisePropertyChanged(() => IsDirty);
            } }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL { get; set; }
        private string _SC_SERVER_PARAMETER_TERMINAL_FW_URL;
        public string SC_SERVER_PARAMETER_TERMINAL_FW_URL
        {
            get { return _SC_SERVER_PARAMETER_TERMINAL_FW_URL; }
            set {
                // String != compares contents, so assigning an equal string held in a different
                // instance is ignored and does not mark the field dirty.
                if (_SC_SERVER_PARAMETER_TERMINAL_FW_URL != value)
                {
                    RaisePropertyChanging(() => SC_SERVER_PARAMETER_TERMINAL_FW_URL);
                    IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL = (_SC_SERVER_PARAMETER_TERMINAL_FW_URL != value);
                    _SC_SERVER_PARAMETER_TERMINAL_FW_URL = value; 
                    RaisePropertyChanged(() => SC_SERVER_PARAMETER_TERMINAL_FW_URL);
                    RaisePropertyChanged(() => IsDirty);
                } }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT { get; set; }
        private int? _SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT;
        public int? SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT
        {
            get { return _SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT; }
            set
            {
                if (_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT != value)
                {
                    RaisePropertyChanging(() => SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT);
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = (_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT != value);
                    _SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = value;
                    RaisePropertyChanged(() => SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT);
                    RaisePropertyChanged(() => IsDirty);
                }
            }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD { get; set; }
        private int? _SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD;
        public int? SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD
        {
            get { return _SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD; }
            set
            {
                if (_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD != value)
                {
                    RaisePropertyChanging(() => SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD);
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD = (_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD != value);
                    _SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD = value;
                    RaisePropertyChanged(() => SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD);
                    RaisePropertyChanged(() => IsDirty);
                }
            }
        }

        public bool IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR { get; set; }
        private string _SC_SERVER_PARAMETER_APP_DATA_DIR;
        public string SC_SERVER_PARAMETER_APP_DATA_DIR
        {
            get { return _SC_SERVER_PARAMETER_APP_DATA_DIR; }
            set
            {
                if (_SC_SERVER_PARAMETER_APP_DATA_DIR != value)
                {
                    RaisePropertyChanging(() => SC_SERVER_PARAMETER_APP_DATA_DIR);
                    IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR = (_SC_SERVER_PARAMETER_APP_DATA_DIR != value);
                    _SC_SERVER_PARAMETER_APP_DATA_DIR = value; 
                    RaisePropertyChanged(() => SC_SERVER_PARAMETER_APP_DATA_DIR);
                    RaisePropertyChanged(() => IsDirty);
                }
            }
        }

        /// <summary>
        /// A bool has no empty state, so the indexer has no check for these flags; on the wire they
        /// travel as a 32-bit 1 or 0.
        /// </summary>
        public bool IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED { get; set; }
        private bool _SC_SERVER_PARAMETER_HTTP_ENABLED;
        public bool SC_SERVER_PARAMETER_HTTP_ENABLED
        {
            get { return _SC_SERVER_PARAMETER_HTTP_ENABLED; }
            set { if (_SC_SERVER_PARAMETER_HTTP_ENABLED != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_HTTP_ENABLED);
                IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED = (_SC_SERVER_PARAMETER_HTTP_ENABLED != value);
                _SC_SERVER_PARAMETER_HTTP_ENABLED = value;
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_HTTP_ENABLED);
                RaisePropertyChanged(() => IsDirty);
            }
            }
        }
        public bool IsDirty_SC_SERVER_PARAMETER_AT_ENABLED { get; set; }
        private bool _SC_SERVER_PARAMETER_AT_ENABLED;
        public bool SC_SERVER_PARAMETER_AT_ENABLED
        {
            get { return _SC_SERVER_PARAMETER_AT_ENABLED; }
            set { if (_SC_SERVER_PARAMETER_AT_ENABLED != value) {
                RaisePropertyChanging(() => SC_SERVER_PARAMETER_AT_ENABLED);
                IsDirty_SC_SERVER_PARAMETER_AT_ENABLED = (_SC_SERVER_PARAMETER_AT_ENABLED != value);
                _SC_SERVER_PARAMETER_AT_ENABLED = value;
                RaisePropertyChanged(() => SC_SERVER_PARAMETER_AT_ENABLED);
                RaisePropertyChanged(() => IsDirty);
            }
            }
        }

        /// <summary>
        /// Only the encryption model's change handler sets this, and SetValue or assigning IsDirty
        /// false clears it; none of this class's property setters touch it.
        /// </summary>
        public bool IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY { get; set; }

        #region Readonly parameters

        /// <summary>
        /// The parameters in this region come only from the server: they have no dirty flags,
        /// GetValueBytes never encodes them, and their setters only refresh the derived display
        /// strings.
        /// </summary>
        private string _SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER;
        [Notify]
        public string SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER
        {
            get { return _SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER; }
            set { _SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER = value; }
        }

        /// <summary>
        /// A public field; writing it directly skips the LicenseNotice refresh that the property
        /// raises.
        /// </summary>
        public int _SC_SERVER_PARAMETER_TOTAL_HOURS_USED;
        [Notify]
        public int SC_SERVER_PARAMETER_TOTAL_HOURS_USED
        {
            get { return _SC_SERVER_PARAMETER_TOTAL_HOURS_USED; }
            // Only a real change refreshes LicenseNotice, which compares hours used against the
            // expiration.
            set { if(value != _SC_SERVER_PARAMETER_TOTAL_HOURS_USED) 
            { 
                _SC_SERVER_PARAMETER_TOTAL_HOURS_USED = value;
                RaisePropertyChanged(() => LicenseNotice);
            } }
        }

        private bool _SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED;
        [Notify]
        public bool SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED
        {
            get { return _SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED; }
            set { _SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED = value; }
        }

        private bool _SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED;
        [Notify]
        public bool SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED
        {
            get { return _SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED; }
            set { _SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED = value; }
        }

        private int _SC_SERVER_PARAMETER_EXPIRATION;
        [Notify]
        public int SC_SERVER_PARAMETER_EXPIRATION
        {
            get { return _SC_SERVER_PARAMETER_EXPIRATION; }
            set 
            { 
                // Both Expiration and LicenseNotice are derived from this value, so a change
                // announces both.
                if (_SC_SERVER_PARAMETER_EXPIRATION != value)
                {
                    _SC_SERVER_PARAMETER_EXPIRATION = value;
                    RaisePropertyChanged(() => Expiration);
                    RaisePropertyChanged(() => LicenseNotice);
                }
            }
        }

        private int _SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS;
        [Notify]
        public int SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS
        {
            get { return _SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS; }
            set
            {
                if (_SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS != value)
                {
                    _SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS = value;
                    // The displayed text depends on this number, so NumLicensedTerminals is
                    // announced along with the raw value.
                    RaisePropertyChanged(() => NumLicensedTerminals);
                }
            }
        }

        private int _SC_SERVER_PARAMETER_NUM_LICENSED_USERS;
        [Notify]
        public int SC_SERVER_PARAMETER_NUM_LICENSED_USERS
        {
            get { return _SC_SERVER_PARAMETER_NUM_LICENSED_USERS; }
            set
            {
                if (_SC_SERVER_PARAMETER_NUM_LICENSED_USERS != value)
                {
                    _SC_SERVER_PARAMETER_NUM_LICENSED_USERS = value;
                    RaisePropertyChanged(() => NumLicensedUsers);
                }
            }
        }
        /// <summary>
        /// Local time at which the server time was last received; ServerTime adds the time elapsed
        /// since then to the stored reading.
        /// </summary>
        private DateTime m_serverTimeSetOn;
        private int _SC_SERVER_PARAMETER_SERVER_TIME;
        [Notify]
        public int SC_SERVER_PARAMETER_SERVER_TIME
        {
            get
            {
                return _SC_SERVER_PARAMETER_SERVER_TIME;
            }
            set
            {
                // There is no equality check here: even an identical reading resets
                // m_serverTimeSetOn, because a clock reading is only accurate for the moment it
                // arrives.
                _SC_SERVER_PARAMETER_SERVER_TIME = value;
                m_serverTimeSetOn = DateTime.Now;
                RaisePropertyChanged(() => ServerTime);
            }
        }
        [Notify]
        public string NumLicensedTerminals
        {
            get
            {
                // Zero means no limit and is shown as unlimited; any other value, for example 25,
                // is shown as its number.
                if (SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS != 0)
                {
                    return SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS.ToString();
                }
                else
                {
                    return "unlimited";
                }
            }
        }
        [Notify]
        public string NumLicensedUsers
        {
            get
            {
                // Same rule as for terminals: zero shows as unlimited.
                if (SC_SERVER_PARAMETER_NUM_LICENSED_USERS != 0)
                {
                    return SC_SERVER_PARAMETER_NUM_LICENSED_USERS.ToString();
                }
                else
                {
                    return "unlimited";
                }
            }
        }
        [Notify]
        public string Expiration
        {
            get
            {
                // Zero means the licence never expires, so the text never is shown instead of a
                // number.
                if (SC_SERVER_PARAMETER_EXPIRATION != 0)
                {
                    return SC_SERVER_PARAMETER_EXPIRATION.ToString();
                }
                else
                {
                    return "never";
                }
            }
        }
        [Notify]
        public string LicenseNotice
        {
            get
            {
                // With expiration 1000, hours of 1000 or more give the expired text, 900 to 999
                // give the warning, and below 900 give nothing. An expiration of 0 always gives an
                // empty notice, whatever the hours.
                if (SC_SERVER_PARAMETER_EXPIRATION == 0)
                {
                    return "";
                }
                else if (SC_SERVER_PARAMETER_TOTAL_HOURS_USED >= SC_SERVER_PARAMETER_EXPIRATION)
                {
                    return "LICENSE EXPIRED!";
                }
                else if (SC_SERVER_PARAMETER_TOTAL_HOURS_USED >= SC_SERVER_PARAMETER_EXPIRATION - 100)
                {
                    return "License is about to expire!";
                }
                else
                {
                    return "";
                }
            }
        }
        [Notify]
        public string ServerTime
        {
            get
            {
                // The server time is read as seconds since the Unix epoch. For example, a reading
                // of 1,000,000,000 received 90 seconds ago displays the instant 1,000,000,090
                // seconds after the epoch.
                DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                // The local time elapsed since the reading arrived keeps the displayed clock
                // advancing between readings without a new value from the server.
                TimeSpan dif = DateTime.Now - m_serverTimeSetOn;
                DateTime epochWithDif = epoch.Add(dif);
                DateTime epochWithServerTime = epochWithDif.AddSeconds(_SC_SERVER_PARAMETER_SERVER_TIME);
                // G is the current culture's general date and long time pattern; the suffix is
                // fixed text, and no time-zone conversion happens here.
                return epochWithServerTime.ToString("G") + " UTC";
            }
        }
        /// <summary>
        /// ServerTime is recomputed on each read, so raising its notification is enough to make a
        /// bound view show the advanced clock.
        /// </summary>
        public void UpdateServerTime()
        {
            RaisePropertyChanged(() => ServerTime);
        }

        #endregion

        /// <summary>
        /// Decodes one parameter from the server and stores it through its property setter. The
        /// setter raises change events but also marks the field dirty, so each editable case clears
        /// the flag right afterwards and loaded values do not count as user edits. Integers are
        /// read with BitConverter.ToInt32 from the first four bytes in machine byte order; this
        /// throws for a null array or for one shorter than four bytes.
        /// </summary>
        public void SetValue(sc_server_parameters paramType, byte[] paramValueData)
        {
            switch (paramType)
            {
                case sc_server_parameters.SC_SERVER_PARAMETER_LISTEN_PORT:
                    // If the received value equals the current one, the setter does nothing, but
                    // the next line still clears the flag and drops the field's pending edit mark.
                    SC_SERVER_PARAMETER_LISTEN_PORT = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_LOG_LEVEL:
                    SC_SERVER_PARAMETER_LOG_LEVEL = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_MAX_USER_TCP_CON:
                    SC_SERVER_PARAMETER_MAX_USER_TCP_CON = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON:
                    SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_TERMINAL_FW_URL:
                    SC_SERVER_PARAMETER_TERMINAL_FW_URL = paramValueData.ToStr();
                    IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT:
                    SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD:
                    SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT:
                    SC_SERVER_PARAMETER_HTTP_PORT = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_HTTP_PORT = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_HTTP_ENABLED:
                    // Only exactly 1 reads as true; 0, 2 or any other value reads as false.
                    SC_SERVER_PARAMETER_HTTP_ENABLED = BitConverter.ToInt32(paramValueData, 0) == 1;
                    IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_AT_PORT:
                    SC_SERVER_PARAMETER_AT_PORT = BitConverter.ToInt32(paramValueData, 0);
                    IsDirty_SC_SERVER_PARAMETER_AT_PORT = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_AT_ENABLED:
                    SC_SERVER_PARAMETER_AT_ENABLED = BitConverter.ToInt32(paramValueData, 0) == 1;
                    IsDirty_SC_SERVER_PARAMETER_AT_ENABLED = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY:
                    // Assigning KeyHexa can trigger the model's change handler, which sets the key
                    // flag, so the reset must follow the assignment rather than precede it.
                    PacketEncryptionModel.KeyHexa = paramValueData.ToStr();
                    IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER:
                    // Read-only parameters have no dirty flag to clear.
                    SC_SERVER_PARAMETER_SERVER_SERIAL_NUMBER = paramValueData.ToStr();
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_TOTAL_HOURS_USED:
                    SC_SERVER_PARAMETER_TOTAL_HOURS_USED = BitConverter.ToInt32(paramValueData, 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS:
                    SC_SERVER_PARAMETER_NUM_LICENSED_TERMINALS = BitConverter.ToInt32(paramValueData, 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_NUM_LICENSED_USERS:
                    SC_SERVER_PARAMETER_NUM_LICENSED_USERS = BitConverter.ToInt32(paramValueData, 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED:
                    SC_SERVER_PARAMETER_FEATURE_UPGRADE_ENABLED = BitConverter.ToInt32(paramValueData, 0) == 1;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED:
                    SC_SERVER_PARAMETER_FEATURE_AT_API_ENABLED = BitConverter.ToInt32(paramValueData, 0) == 1;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_EXPIRATION:
                    SC_SERVER_PARAMETER_EXPIRATION = BitConverter.ToInt32(paramValueData, 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_SERVER_TIME:
                    SC_SERVER_PARAMETER_SERVER_TIME = BitConverter.ToInt32(paramValueData, 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_APP_DATA_DIR:
                    SC_SERVER_PARAMETER_APP_DATA_DIR = paramValueData.ToStr();
                    IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR = false;
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_MODE:
                    // The list lookup maps the Id read from the bytes to a mode object;
                    // GetValueBytes writes that Id back when the mode is dirty.
                    PacketEncryptionMode = PacketEncryptionModesList.GetItem(BitConverter.ToInt32(paramValueData, 0));
                    IsDirty_PacketEncryptionMode = false;
                    break;
                default:
                    // An unknown parameter is only logged: nothing is thrown, and the IsDirty
                    // notification below is still raised.
                    LogUtils.Error("SC_ServerSettings: Unknown parameter: " + paramType.ToString());
                    break;
            }
            // The flag resets in the cases above go through plain auto-properties that raise
            // nothing, so this one notification brings views bound to IsDirty up to date.
            RaisePropertyChanged(() => IsDirty);
        }

        /// <summary>
        /// True when any of the listed flags is set; it is recomputed on each read and stores
        /// nothing of its own.
        /// </summary>
        public bool IsDirty {
            get
            {
                return IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR
                                || IsDirty_SC_SERVER_PARAMETER_AT_ENABLED
                                || IsDirty_SC_SERVER_PARAMETER_AT_PORT
                                || IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED
                                || IsDirty_SC_SERVER_PARAMETER_HTTP_PORT
                                || IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD
                                || IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT
                                || IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT
                                || IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL
                                || IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON
                                || IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON
                                || IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL
                                || IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY
                                || IsDirty_PacketEncryptionMode;
            }
            set
            {
                // Assigning true is ignored. Assigning false clears the flags set below and then
                // raises one notification.
                if (value == false)
                {
                    IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR = false;
                    IsDirty_SC_SERVER_PARAMETER_AT_ENABLED = false;
                    IsDirty_SC_SERVER_PARAMETER_AT_PORT = false;
                    IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED = false;
                    IsDirty_SC_SERVER_PARAMETER_HTTP_PORT = false;
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD = false;
                    IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT = false;
                    IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT = false;
                    IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL = false;
                    IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON = false;
                    IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON = false;
                    IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL = false;
                    IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY = false;
                    IsDirty_PacketEncryptionMode = false;

                    RaisePropertyChanged(() => IsDirty);
                }
            }
        }

        /// <summary>
        /// Encodes one parameter for sending, but only when it is dirty. A clean parameter, or one
        /// with no case here such as the read-only values, yields null. Integers use
        /// BitConverter.GetBytes, which gives four bytes in the same machine byte order that
        /// SetValue reads.
        /// </summary>
        public byte[] GetValueBytes(sc_server_parameters paramType)
        {
            byte[] paramValueData = null;
            switch (paramType)
            {
                case sc_server_parameters.SC_SERVER_PARAMETER_LISTEN_PORT:
                    // .Value throws InvalidOperationException if the edited field is null; the
                    // indexer reports that state with a blank error.
                    if (IsDirty_SC_SERVER_PARAMETER_LISTEN_PORT)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_LISTEN_PORT.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_LOG_LEVEL:
                    if (IsDirty_SC_SERVER_PARAMETER_LOG_LEVEL)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_LOG_LEVEL.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_MAX_USER_TCP_CON:
                    if (IsDirty_SC_SERVER_PARAMETER_MAX_USER_TCP_CON)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_MAX_USER_TCP_CON.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON:
                    if (IsDirty_SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT:
                    if(IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD:
                    if (IsDirty_SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_HTTP_PORT:
                    if (IsDirty_SC_SERVER_PARAMETER_HTTP_PORT)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_HTTP_PORT.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_HTTP_ENABLED:
                    // Booleans go out as a 32-bit 1 or 0, matching the == 1 test in SetValue.
                    if (IsDirty_SC_SERVER_PARAMETER_HTTP_ENABLED)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_HTTP_ENABLED ? 1 : 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_AT_PORT:
                    if (IsDirty_SC_SERVER_PARAMETER_AT_PORT)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_AT_PORT.Value);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_AT_ENABLED:
                    if (IsDirty_SC_SERVER_PARAMETER_AT_ENABLED)
                        paramValueData = BitConverter.GetBytes(SC_SERVER_PARAMETER_AT_ENABLED ? 1 : 0);
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_TERMINAL_FW_URL:
                    if (IsDirty_SC_SERVER_PARAMETER_TERMINAL_FW_URL)
                        paramValueData = SC_SERVER_PARAMETER_TERMINAL_FW_URL.ToBytes();
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_APP_DATA_DIR:
                    if (IsDirty_SC_SERVER_PARAMETER_APP_DATA_DIR)
                        paramValueData = SC_SERVER_PARAMETER_APP_DATA_DIR.ToBytes();
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY:
                    if (IsDirty_SC_SERVER_PARAMETER_PACKET_ENCRYPTION_KEY)
                        paramValueData = PacketEncryptionModel.KeyHexa.ToBytes();
                    break;
                case sc_server_parameters.SC_SERVER_PARAMETER_PACKET_ENCRYPTION_MODE:
                    if (IsDirty_PacketEncryptionMode)
                        paramValueData = BitConverter.GetBytes(PacketEncryptionMode.Id);
                    break;
            }
            return paramValueData;
        }

        /// <summary>
        /// Validates one property for the view, choosing the block whose property matches
        /// columnName through IsPropertyName. Null means valid, and a message means invalid. A
        /// single space marks an empty required field without visible text. A name that matches no
        /// block returns null.
        /// </summary>
        public override string this[string columnName]
        {
            get
            {
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_TERMINAL_FW_URL))
                {
                    // An empty or whitespace-only URL is reported with the blank error before any
                    // character check runs.
                    if (string.IsNullOrWhiteSpace(SC_SERVER_PARAMETER_TERMINAL_FW_URL))
                        return " ";
                    // Contains here is the LINQ extension over the string's characters, so any
                    // single character from Path.GetInvalidPathChars rejects the value.
                    if (Path.GetInvalidPathChars().Any(x => SC_SERVER_PARAMETER_TERMINAL_FW_URL.Contains(x)))
                        return "Invalid character(s)";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_HTTP_PORT))
                {
                    // For null, the lifted < comparison is false, so null falls through to the
                    // empty check. Because the sign is tested first, -1 reports negativity rather
                    // than emptiness. Ports are checked only for sign and emptiness, with no upper
                    // bound.
                    if (SC_SERVER_PARAMETER_HTTP_PORT < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_HTTP_PORT == null)
                        return " "; 
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_AT_PORT))
                {
                    if (SC_SERVER_PARAMETER_AT_PORT < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_AT_PORT == null)
                        return " "; 
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD))
                {
                    if (SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD == null)
                        return " ";
                    // The tests run in order: -5 gets the negative message, 10 gets the range
                    // message, and 30 and 3600 themselves pass.
                    if (SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD < 30 || SC_SERVER_PARAMETER_KEEPALIVE_SENDING_PERIOD > 3600)
                        return "Value must be in range 30-3600 ";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT))
                {
                    if (SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT == null)
                        return " ";
                    // Same order with a lower bound of 20: 19 fails and 20 passes.
                    if (SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT < 20 || SC_SERVER_PARAMETER_KEEPALIVE_TIMEOUT > 3600)
                        return "Value must be in range 20-3600 ";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_LISTEN_PORT))
                {
                    if (SC_SERVER_PARAMETER_LISTEN_PORT < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_LISTEN_PORT == null)
                        return " ";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_LOG_LEVEL))
                {
                    if (SC_SERVER_PARAMETER_LOG_LEVEL < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_LOG_LEVEL == null)
                        return " ";
                    // 0 passes the negative test and then fails this range test, so it reports the
                    // 1-5 message.
                    if (SC_SERVER_PARAMETER_LOG_LEVEL < 1 || SC_SERVER_PARAMETER_LOG_LEVEL > 5)
                        return "Value must be in range 1-5 ";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON))
                {
                    if (SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_MAX_TERMINAL_TCP_CON == null)
                        return " ";
                }
                if (IsPropertyName(columnName, () => SC_SERVER_PARAMETER_MAX_USER_TCP_CON))
                {
                    if (SC_SERVER_PARAMETER_MAX_USER_TCP_CON < 0)
                        return "Value cannot be negative";
                    if (SC_SERVER_PARAMETER_MAX_USER_TCP_CON == null)
                        return " ";
                }
                if(IsPropertyName(columnName, () => PacketEncryptionMode))
                {
                    // A missing mode returns an empty string, not the single space used for the
                    // other empty fields.
                    if(PacketEncryptionMode == null)
                        return "";
                }
                // Reached when the matched property passed its checks or when the name is not
                // handled above.
                return null;
            }
        }
    }
}
