/*
 * Holds one terminal port setup: terminal and port ids, port name, type, index and serial line
 * settings, copied from a SmartCom.sc_port_setup record by FillFrom. Each setter notifies only
 * when the value changes, so filling again from an identical record raises nothing.
 * FlowcontrolApplicable and ShowPortParameters are derived from PortType for the view. Port type
 * values with no named member are stored as UnknownPortType instead of the raw number.
 */
using CNMVVMLibrary;
using System;

namespace SmartComModelLibrary.Model
{
    public class SC_TerminalPortSetup : ModelBase, IFillable<SmartCom.sc_port_setup>
    {
        /// <summary>
        /// Stored when the incoming port_type has no named member of sc_port_types; the code does
        /// not check this value itself against the enum.
        /// </summary>
        private const int UnknownPortType = 255;

        public SC_TerminalPortSetup()
        {
        }

        /// <summary>
        /// TID and PID are filled from terminal_id and port_id; together they identify the terminal
        /// and port this setup belongs to.
        /// </summary>
        private UInt32 _TID;
        public UInt32 TID
        {
            get { return this._TID; }
            set
            {
                if (this._TID != value)
                {
                    this._TID = value;
                    this.RaisePropertyChanged(() => this.TID);
                }
            }
        }

        private UInt32 _PID;
        public UInt32 PID
        {
            get { return this._PID; }
            set
            {
                if (this._PID != value)
                {
                    this._PID = value;
                    this.RaisePropertyChanged(() => this.PID);
                }
            }
        }

        private String _PortName;
        public String PortName
        {
            get { return this._PortName; }
            set
            {
                if (this._PortName != value)
                {
                    this._PortName = value;
                    this.RaisePropertyChanged(() => this.PortName);
                }
            }
        }

        private SmartCom.sc_port_types _PortType;
        public SmartCom.sc_port_types PortType
        {
            get { return this._PortType; }
            set
            {
                if (this._PortType != value)
                {
                    this._PortType = value;
                    this.RaisePropertyChanged(() => this.PortType);
                    this.RaisePropertyChanged(() => this.FlowcontrolApplicable);
                    this.RaisePropertyChanged(() => this.ShowPortParameters);
                }
            }
        }

        /// <summary>
        /// PortIndex and Baudrate are copied unchanged from port_index and baudrate, with no range
        /// check.
        /// </summary>
        private UInt32 _PortIndex;
        public UInt32 PortIndex
        {
            get { return this._PortIndex; }
            set
            {
                if (this._PortIndex != value)
                {
                    this._PortIndex = value;
                    this.RaisePropertyChanged(() => this.PortIndex);
                }
            }
        }

        private UInt32 _Baudrate;
        public UInt32 Baudrate
        {
            get { return this._Baudrate; }
            set
            {
                if (this._Baudrate != value)
                {
                    this._Baudrate = value;
                    this.RaisePropertyChanged(() => this.Baudrate);
                }
            }
        }

        /// <summary>
        /// Data bits, stop bits, parity and flow control are kept as raw bytes exactly as FillFrom
        /// receives them; their meaning and range are not checked here.
        /// </summary>
        private Byte _Databits;
        public Byte Databits
        {
            get { return this._Databits; }
            set
            {
                if (this._Databits != value)
                {
                    this._Databits = value;
                    this.RaisePropertyChanged(() => this.Databits);
                }
            }
        }

        private Byte _Stopbits;
        public Byte Stopbits
        {
            get { return this._Stopbits; }
            set
            {
                if (this._Stopbits != value)
                {
                    this._Stopbits = value;
                    this.RaisePropertyChanged(() => this.Stopbits);
                }
            }
        }

        private Byte _Parity;
        public Byte Parity
        {
            get { return this._Parity; }
            set
            {
                if (this._Parity != value)
                {
                    this._Parity = value;
                    this.RaisePropertyChanged(() => this.Parity);
                }
            }
        }

        private Byte _Flowcontrol;
        public Byte Flowcontrol
        {
            get { return this._Flowcontrol; }
            set
            {
                if (this._Flowcontrol != value)
                {
                    this._Flowcontrol = value;
                    this.RaisePropertyChanged(() => this.Flowcontrol);
                }
            }
        }

        /// <summary>
        /// True only for SC_SERIAL_PORT.
        /// </summary>
        public Boolean FlowcontrolApplicable
        {
            get { return this.PortType == SmartCom.sc_port_types.SC_SERIAL_PORT; }
        }
        /// <summary>
        /// False only for SC_VIRTUAL_PORT, so every other type, including the unknown-type value,
        /// shows the port parameters.
        /// </summary>
        public Boolean ShowPortParameters
        {
            get { return this.PortType != SmartCom.sc_port_types.SC_VIRTUAL_PORT; }
        }

        #region IFillable<SmartCom.sc_port_setup> Members

        /// <summary>
        /// Copies every field of the record through the setters, so each changed value raises its
        /// own notification in the order written here. port_name is turned into a string with ToStr
        /// before it is stored.
        /// </summary>
        public void FillFrom(SmartCom.sc_port_setup data)
        {
            this.TID = data.terminal_id;
            this.Baudrate = data.baudrate;
            this.Databits = data.data_bits;
            this.Flowcontrol = data.flowcontrol;
            this.Parity = data.parity;
            this.PortIndex = data.port_index;
            this.PortName = data.port_name.ToStr();
            this.PID = data.port_id;
            this.Stopbits = data.stop_bits;
            // The int cast lets Enum.IsDefined compare the raw number with the named members. A
            // port_type with no matching member ends up as the UnknownPortType value instead of an
            // unnamed raw number.
            if (Enum.IsDefined(typeof(SmartCom.sc_port_types), (int)data.port_type))
                this.PortType = (SmartCom.sc_port_types)data.port_type;
            else
                this.PortType = (SmartCom.sc_port_types)UnknownPortType;
        }
        #endregion
    }
}
