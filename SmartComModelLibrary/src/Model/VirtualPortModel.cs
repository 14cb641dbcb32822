/*
 * Describes one virtual port, serial or TCP, together with the connections attached to it and the
 * setup running on it now. Display and state values are derived rather than stored: PortName from
 * PortType, SerialPortName and TcpPort; IsOnline and AllowEdit from CurrentRunningPortSetup;
 * IsInUse from the connection count. The setters of the source values announce the derived names
 * they affect. IsInUse is the exception: the owner must refresh it with RecalculateIsInUse after
 * changing ConnectionPorts.
 */
using CNMVVMLibrary;
using System;
using System.Xml.Serialization;

namespace SmartComModelLibrary.Model
{
    public class VirtualPortModel : ModelBase
    {
        public VirtualPortModel()
        {
            // Created here so IsInUse can read Count without a null check; the collection is left
            // out of XML serialization.
            this.ConnectionPorts = new ObservableCollectionEx<ConnectionPort>();
        }

        // Communication stuff
        [XmlIgnore]
        public ObservableCollectionEx<ConnectionPort> ConnectionPorts { get; set; }

        /// <summary>
        /// Sentinel for choosing no port, built through field initializers so no notifications
        /// fire. Its PortName comes out as "None" through PortType, and IsInUse is false for it.
        /// </summary>
        public static readonly VirtualPortModel None = new VirtualPortModel { _SerialPortName = "None", _PortType = PortTypes.None };
        public bool IsOnline
        {
            get { return this.CurrentRunningPortSetup != null; }
        }
        public bool AllowEdit
        {
            get { return this.CurrentRunningPortSetup == null; }
        }
        private SC_TerminalPortSetup _CurrentRunningPortSetup;
        /// <summary>
        /// Non-null while a setup is running on this port. The setter also announces IsOnline and
        /// AllowEdit, because both read this field.
        /// </summary>
        public SC_TerminalPortSetup CurrentRunningPortSetup
        {
            get { return this._CurrentRunningPortSetup; }
            set
            {
                if (this._CurrentRunningPortSetup != value)
                {
                    this._CurrentRunningPortSetup = value;
                    this.RaisePropertyChanged(() => this.CurrentRunningPortSetup);
                    this.RaisePropertyChanged(() => this.IsOnline);
                    this.RaisePropertyChanged(() => this.AllowEdit);
                }
            }
        }

        private String _SerialPortName;
        public String SerialPortName
        {
            get { return this._SerialPortName; }
            set
            {
                if (this._SerialPortName != value)
                {
                    this._SerialPortName = value;
                    this.RaisePropertyChanged(() => this.SerialPortName);
                    this.RaisePropertyChanged(() => this.PortName);
                }
            }
        }
        public String PortName
        {
            get
            {
                // Example: PortType Tcp with TcpPort 5000 gives "TCP:5000". Any type other than
                // None or Serial falls through to the TCP form.
                switch (this.PortType)
                {
                    case PortTypes.None:
                        return "None";
                    case PortTypes.Serial:
                        return this.SerialPortName;
                    default:
                        return "TCP:" + this.TcpPort;
                }
            }
        }

        public bool IsInUse
        {
            get
            {
                // False for the None sentinel whatever its collection holds; otherwise true once
                // at least one connection port is attached.
                return (this != VirtualPortModel.None) && (this.ConnectionPorts.Count > 0);
            }
        }

        /// <summary>
        /// Manual recalculation of dependency for 'IsInUse' property
        /// </summary>
        public void RecalculateIsInUse()
        {
            this.RaisePropertyChanged(() => this.IsInUse);
        }


        private Int32 _TcpPort;
        public Int32 TcpPort
        {
            get { return this._TcpPort; }
            set
            {
                if (this._TcpPort != value)
                {
                    this._TcpPort = value;
                    this.RaisePropertyChanged(() => this.TcpPort);
                    this.RaisePropertyChanged(() => this.PortName);
                }
            }
        }
        public bool IsTcpPort
        {
            get { return this.PortType == PortTypes.Tcp; }
        }
        private PortTypes _PortType;
        public PortTypes PortType
        {
            get { return this._PortType; }
            set
            {
                if (this._PortType != value)
                {
                    this._PortType = value;
                    this.RaisePropertyChanged(() => this.PortType);
                    this.RaisePropertyChanged(() => this.PortName);
                }
            }
        }

        private Int32 _ID;
        public Int32 ID
        {
            get { return this._ID; }
            set
            {
                if (this._ID != value)
                {
                    this._ID = value;
                    this.RaisePropertyChanged(() => this.ID);
                }
            }
        }

        private Boolean _IsLocalhostOnly;
        public Boolean IsLocalhostOnly
        {
            get { return this._IsLocalhostOnly; }
            set
            {
                if (this._IsLocalhostOnly != value)
                {
                    this._IsLocalhostOnly = value;
                    this.RaisePropertyChanged(() => this.IsLocalhostOnly);
                }
            }
        }

        private Boolean _IsReady;
        public Boolean IsReady
        {
            get { return this._IsReady; }
            set
            {
                if (this._IsReady != value)
                {
                    this._IsReady = value;
                    this.RaisePropertyChanged(() => this.IsReady);
                }
            }
        }
    }
}
