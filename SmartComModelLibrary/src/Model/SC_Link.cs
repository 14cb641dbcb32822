/*
 * Describes one link between a user and a terminal port through change-notifying properties.
 * FillFrom copies the identifiers, port index and state from a native sc_link struct. User,
 * Terminal, TerminalPort, both addresses and Disconnecting are never touched by it and must be
 * assigned separately by the caller. Every setter raises its notification only when the stored
 * value differs, so repeated fills with identical data raise nothing.
 */
using CNMVVMLibrary;
using SmartCom;

namespace SmartComModelLibrary.Model
{
    public class SC_Link : ModelBase, IFillable<SmartCom.sc_link>
    {

        #region Property LinkID
        private uint _LinkID;
        /// <summary>
        /// This is filled from link_id and is kept apart from iLinkID, which is filled from
        /// ilink_id.
        /// </summary>
        public uint LinkID
        {
            get
            {
                return _LinkID;
            }
            set
            {
                if (_LinkID != value)
                {
                    _LinkID = value;
                    RaisePropertyChanged(()=>LinkID);
                }
            }
        }
        #endregion


        #region Property iLinkID
        private uint _iLinkID;
        /// <summary>
        /// This is filled from ilink_id, and neither this value nor LinkID is derived from the
        /// other.
        /// </summary>
        public uint iLinkID
        {
            get
            {
                return _iLinkID;
            }
            set
            {
                if (_iLinkID != value)
                {
                    _iLinkID = value;
                    RaisePropertyChanged(()=>iLinkID);
                }
            }
        }
        #endregion


        #region Property ConnectionID
        private uint _ConnectionID;
        /// <summary>
        /// This is filled from the struct's conn_id.
        /// </summary>
        public uint ConnectionID
        {
            get
            {
                return _ConnectionID;
            }
            set
            {
                if (_ConnectionID != value)
                {
                    _ConnectionID = value;
                    RaisePropertyChanged(()=>ConnectionID);
                }
            }
        }
        #endregion


        #region Property PortIndex
        private uint _PortIndex;
        /// <summary>
        /// This is filled from the struct's port field.
        /// </summary>
        public uint PortIndex
        {
            get
            {
                return _PortIndex;
            }
            set
            {
                if (_PortIndex != value)
                {
                    _PortIndex = value;
                    RaisePropertyChanged(()=>PortIndex);
                }
            }
        }
        #endregion


        #region Property State
        private sc_conn_states _State;
        /// <summary>
        /// This holds the raw connection state from the struct, of the same sc_conn_states enum
        /// that SC_User.IsOnlineState classifies.
        /// </summary>
        public sc_conn_states State
        {
            get
            {
                return _State;
            }
            set
            {
                if (_State != value)
                {
                    _State = value;
                    RaisePropertyChanged(()=>State);
                }
            }
        }
        #endregion


        #region Property User
        private SC_User _User;
        /// <summary>
        /// SC uzivatel
        /// </summary>
        public SC_User User
        {
            get
            {
                return _User;
            }
            set
            {
                // FillFrom never sets this, so the caller has to attach the user object.
                if (_User != value)
                {
                    _User = value;
                    RaisePropertyChanged(()=>User);
                }
            }
        }
        #endregion


        #region Property TerminalPort
        private SC_TerminalPortSetup _TerminalPort;
        /// <summary>
        /// Informace o portu
        /// </summary>
        public SC_TerminalPortSetup TerminalPort
        {
            get
            {
                return _TerminalPort;
            }
            set
            {
                if (_TerminalPort != value)
                {
                    // This is not filled from the struct and keeps whatever setup the caller
                    // assigned.
                    _TerminalPort = value;
                    RaisePropertyChanged(()=>TerminalPort);
                }
            }
        }
        #endregion


        #region Property Terminal
        private SC_Terminal _Terminal;
        /// <summary>
        /// Terminal
        /// </summary>
        public SC_Terminal Terminal
        {
            get
            {
                return _Terminal;
            }
            set
            {
                if (_Terminal != value)
                {
                    _Terminal = value;
                    RaisePropertyChanged(()=>Terminal);
                }
            }
        }
        #endregion


        #region Property TerminalAddress
        private string _TerminalAddress;
        public string TerminalAddress
        {
            get
            {
                return _TerminalAddress;
            }
            set
            {
                // Addresses are compared by string value, so reassigning an equal address raises
                // nothing, and FillFrom never sets either address.
                if (_TerminalAddress != value)
                {
                    _TerminalAddress = value;
                    RaisePropertyChanged(()=>TerminalAddress);
                }
            }
        }
        #endregion


        #region Property UserAddress
        private string _UserAddress;
        public string UserAddress
        {
            get
            {
                return _UserAddress;
            }
            set
            {
                if (_UserAddress != value)
                {
                    _UserAddress = value;
                    RaisePropertyChanged(()=>UserAddress);
                }
            }
        }
        #endregion


        #region Property Disconnecting
        private bool _Disconnecting;
        public bool Disconnecting
        {
            get
            {
                return _Disconnecting;
            }
            set
            {
                // No code here sets or clears this flag, so it keeps whatever value was last
                // assigned.
                if (_Disconnecting != value)
                {
                    _Disconnecting = value;
                    RaisePropertyChanged(()=>Disconnecting);
                }
            }
        }
        #endregion

        /// <summary>
        /// Five properties are filled in a fixed order, and each raises its own notification if it
        /// changed. Listeners may therefore observe a partly updated link between these
        /// assignments.
        /// </summary>
        public void FillFrom(SmartCom.sc_link data)
        {
            this.LinkID = data.link_id;
            this.ConnectionID = data.conn_id;
            this.PortIndex = data.port;
            this.State = data.state;
            this.iLinkID = data.ilink_id;
        }
    }
}
