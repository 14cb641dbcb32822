/*
 * Describes a saved link between a terminal, identified by TID and PID, and a virtual port name,
 * with an auto-reconnect switch. Setters notify only on a real change. Equality compares TID, PID
 * and the port name. Two profiles that differ only in AutoReconnect therefore count as equal,
 * which affects List lookups such as Contains and Remove, since these use IEquatable.
 */
using CNMVVMLibrary;
using System;

namespace SmartComModelLibrary.Model
{
    public class TerminalPortProfile : ModelBase, IEquatable<TerminalPortProfile>
    {
        public TerminalPortProfile()
        {
        }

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

        private Boolean _AutoReconnect;
        public Boolean AutoReconnect
        {
            get { return this._AutoReconnect; }
            set
            {
                if (this._AutoReconnect != value)
                {
                    this._AutoReconnect = value;
                    this.RaisePropertyChanged(() => this.AutoReconnect);
                }
            }
        }

        private String _VirtualPortName;
        public String VirtualPortName
        {
            get { return this._VirtualPortName; }
            set
            {
                if (this._VirtualPortName != value)
                {
                    this._VirtualPortName = value;
                    this.RaisePropertyChanged(() => this.VirtualPortName);
                }
            }
        }

        #region IEquatable<TerminalPortProfile> Members

        public bool Equals(TerminalPortProfile other)
        {
            // String.Equals compares ordinally and is case-sensitive, and it treats two null names
            // as equal; a null other gives false.
            return other != null && this.TID == other.TID && this.PID == other.PID && String.Equals(this.VirtualPortName, other.VirtualPortName);
        }

        #endregion
    }
}
