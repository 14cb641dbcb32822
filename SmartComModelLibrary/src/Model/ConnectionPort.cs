/*
 * Tracks one pairing of a terminal's physical port setup with a local virtual port, and exposes
 * its connection state to the UI. ConnectionStatus drives the derived AllowStart, AllowStop and
 * IsEnabledStart flags, and every status assignment also zeroes the transfer counters.
 * SetConnectionRunning and UnSetConnectionRunning claim and release the shared VirtualPort by
 * writing its CurrentRunningPortSetup, and IsEnabledStart reports false while any setup holds it.
 * The static AllConnectionPorts list must be assigned before AutoReconnect or
 * IsAutoReconnectEnabled are used, because both enumerate it.
 */
using System;
using System.Linq;
using CNMVVMLibrary;
using CNPostSharp.Notification;
using SmartCom;
using SmartComStructuresLibrary;
using PostSharp.Aspects;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Umozni spusteni virtualniho portu pres SmartCom
    /// </summary>
    public class ConnectionPort : ModelBase
    {
        PortConfiguration _PortConfiguration;
        TerminalConfiguration _TerminalConfiguration;
        uint _LinkID = 0;
        bool _IsAlreadyUsed;
        bool _autoReconnect;

        /// <summary>
        /// These raw transfer counters are written directly by callers and raise no notification.
        /// RefreshDataCounts copies them into InDataCount and OutDataCount, so the UI sees new
        /// values only at each refresh.
        /// </summary>
        public int InData ;
        public int OutData ;
        int _InDataCount;
        int _OutDataCount;
        ActiveConnectionStatus _ConnectionStatus;
        
        public ConnectionPort()
        {
            // The port starts as TerminalDisconnected, and the TerminalConfiguration setter moves
            // it to Disconnected once an online terminal is attached.
            ConnectionStatus = ActiveConnectionStatus.TerminalDisconnected;
        }
        


        /// <summary>
        /// Vsechny pripojene porty
        /// </summary>
        public static ObservableCollectionEx<ConnectionPort> AllConnectionPorts { get; set; }

        /// <summary>
        /// Konfigurace virtualniho portu
        /// </summary>
        public PortConfiguration PortConfiguration 
        {
            get
            {
                return _PortConfiguration;
            }
            set
            {
                if (_PortConfiguration != value)
                {
                    _PortConfiguration = value;
                    RaisePropertyChanged(() => PortConfiguration);
                }
            }
        }

        /// <summary>
        /// Konfigurace fyzickeho portu
        /// </summary>
        public TerminalConfiguration TerminalConfiguration
        {
            get
            {
                return _TerminalConfiguration;
            }
            set
            {
                if (_TerminalConfiguration != value)
                {
                    _TerminalConfiguration = value;

                    RaisePropertyChanged(() => TerminalConfiguration);
                }

                // This runs even when the same configuration is assigned again. Reassigning it for
                // an online terminal therefore resets the status to Disconnected, and the
                // ConnectionStatus setter zeroes the counters.
                if (_TerminalConfiguration != null && _TerminalConfiguration.Terminal.IsOnline)
                    ConnectionStatus = ActiveConnectionStatus.Disconnected;
            }
        }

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

        /// <summary>
        /// Port je spusteny 
        /// </summary>
        public bool IsRunning
        {
            // Zero means there is no link, and any nonzero LinkID counts as running, with no check
            // of ConnectionStatus.
            get { return _LinkID != 0; }
        }

        /// <summary>
        /// Da se spustit nova konfigurace na portu?
        /// </summary>
        public bool IsEnabledStart
        {
            get 
            {
                // PortConfiguration, its VirtualPort and TerminalConfiguration must all be set
                // before this is read, because nothing here checks them for null. The result is
                // true only when the virtual port holds no running setup, the terminal is online
                // and the status is one of the seven listed idle or failed states. Connected, for
                // example, gives false.
                return PortConfiguration.VirtualPort.CurrentRunningPortSetup==null &&
                       TerminalConfiguration.Terminal.IsOnline &&
                       ((ConnectionStatus == ActiveConnectionStatus.Disconnected) || 
                        (ConnectionStatus == ActiveConnectionStatus.Error) ||
                        (ConnectionStatus == ActiveConnectionStatus.TerminalDisconnected) ||
                        (ConnectionStatus == ActiveConnectionStatus.ClosedByOtherUser) ||
                        (ConnectionStatus == ActiveConnectionStatus.ConnectionClosed) ||
                        (ConnectionStatus == ActiveConnectionStatus.LicenseExpired) || 
                        (ConnectionStatus == ActiveConnectionStatus.Timeout)); 
            }
        }

        /// <summary>
        /// Umozni oznaceni portu tak, ze na nem nelze spoustet port
        /// plati pouze pro virtualni konzoli
        /// </summary>
        public bool IsAlreadyUsed
        {
            get
            {
                return _IsAlreadyUsed;
            }
            set
            {
                if (value != _IsAlreadyUsed)
                {
                    _IsAlreadyUsed = value;
                    // RefreshStatus re-raises IsAlreadyUsed along with the status-derived flags,
                    // so no separate notification is needed here.
                    RefreshStatus();
                }
            }
        }

        /// <summary>
        /// Povoli start portu
        /// </summary>
        public bool AllowStart
        {
            // This is the exact complement of AllowStop, so AllowStart is true for every status
            // except the three active ones.
            get { return !AllowStop; }
        }

        /// <summary>
        /// Povoli stop portu
        /// </summary>
        public bool AllowStop
        {
            get
            {
                return ConnectionStatus == ActiveConnectionStatus.Connected ||
                                ConnectionStatus == ActiveConnectionStatus.Connecting ||
                                ConnectionStatus == ActiveConnectionStatus.Ringing;
            }
        }

        [Notify]
        public bool AutoReconnect
        {
            get
            {
                return _autoReconnect;
            }
            set
            {
                // The value is stored without an equality check. Every port in the shared list
                // then re-evaluates IsAutoReconnectEnabled, because switching one port can enable
                // or disable the option on ports that share its virtual port.
                _autoReconnect = value;

                foreach (ConnectionPort port in AllConnectionPorts)
                {
                    port.RaisePropertyChanged(() => IsAutoReconnectEnabled);
                }
            }
        }

        public bool IsAutoReconnectEnabled
        {
            get
            {
                // This looks for any port in the shared list, this one included, that uses the
                // same virtual port ID, has a port type other than None and has AutoReconnect on.
                // Example: ports A and B both map to virtual port ID 3 and A has AutoReconnect
                // set. A gets true through its own flag, while B finds A and gets false.
                var isAlreadyAutoReconnect = AllConnectionPorts.Contains(port => port.PortConfiguration.VirtualPort != null &&
                                                                                 port.PortConfiguration.VirtualPort.PortType !=
                                                                                 PortTypes.None &&
                                                                                 port.PortConfiguration.VirtualPort.ID ==
                                                                                 PortConfiguration.VirtualPort.ID &&
                                                                                 port.AutoReconnect);


                // Auto-reconnect is thus offered to only one port per virtual port, and the port
                // that holds it can still switch it off.
                return AutoReconnect || !isAlreadyAutoReconnect;
            }
        }


        /// <summary>
        /// Umozni oznaceni portu jako spusteny
        /// </summary>
        public void SetConnectionRunning()
        {
            // This marks the virtual port as taken by this port's setup. Any port whose
            // PortConfiguration points at the same VirtualPort object then reads IsEnabledStart as
            // false, though only this port raises notifications here.
            this.PortConfiguration.VirtualPort.CurrentRunningPortSetup = this.PortConfiguration.PortSetup;
            RefreshStatus();
        }

        /// <summary>
        /// Umozni ukonceni spusteni na portu. O port pak muzou bojovat i ostatni porty
        /// </summary>
        public void UnSetConnectionRunning()
        {
            // The guard lets ResetPort call this on a port whose configuration was never filled
            // in.
            if (this.PortConfiguration != null && this.PortConfiguration.VirtualPort != null)
            {
                this.PortConfiguration.VirtualPort.CurrentRunningPortSetup = null;
            }
            RefreshStatus();
        }

        /// <summary>
        /// Pocet prenesenych bloku na port
        /// </summary>
        public int InDataCount
        {
            get
            {
                return _InDataCount;
            }
            set
            {
                if (_InDataCount != value)
                {
                    _InDataCount = value;
                    RaisePropertyChanged(() => InDataCount);
                }
            }
        }

        /// <summary>
        /// Pocet prenesenych bloku z portu
        /// </summary>
        public int OutDataCount
        {
            get
            {
                return _OutDataCount;
            }
            set
            {
                if (_OutDataCount != value)
                {
                    _OutDataCount = value;
                    RaisePropertyChanged(() => OutDataCount);
                }
            }
        }
        
        /// <summary>
        /// Aktualizuje pocet prenesenych bloku
        /// </summary>
        public void RefreshDataCounts()
        {
            // The raw counters are copied into the notifying properties, whose setters raise only
            // when the value differs.
            OutDataCount = OutData;
            InDataCount = InData;
        }

        /// <summary>
        /// Stav portu
        /// </summary>
        public ActiveConnectionStatus ConnectionStatus
        {
            get
            {
                return _ConnectionStatus;
            }
            set
            {
                // There is no equality check, so assigning the current status again still raises
                // all four notifications and clears the counters.
                _ConnectionStatus = value;
                RaisePropertyChanged(() => ConnectionStatus);
                RaisePropertyChanged(() => AllowStart);
                RaisePropertyChanged(() => AllowStop);
                RaisePropertyChanged(() => IsEnabledStart);
                // A status change starts a fresh count, so both the raw fields and their displayed
                // copies return to zero.
                InData = 0;
                OutData = 0;
                InDataCount = 0; 
                OutDataCount = 0;
            }
        }

        /// <summary>
        /// Aktualizuje status portu
        /// </summary>
        public void RefreshStatus()
        {
            // This re-raises the derived flags without touching state or counters. It is used when
            // CurrentRunningPortSetup or IsAlreadyUsed change outside the ConnectionStatus setter.
            RaisePropertyChanged(() => ConnectionStatus);
            RaisePropertyChanged(() => AllowStart);
            RaisePropertyChanged(() => AllowStop);
            RaisePropertyChanged(() => IsEnabledStart);
            RaisePropertyChanged(() => IsAlreadyUsed);
        }

        /// <summary>
        /// Uvede port do stavu Disconnected a odpoji port
        /// </summary>
        public void ResetPort()
        {
            // The status is set before the virtual port is released, so the RefreshStatus inside
            // UnSetConnectionRunning reports IsEnabledStart with the port already freed.
            ConnectionStatus =  ActiveConnectionStatus.Disconnected;
            UnSetConnectionRunning();
        }
    }
}
