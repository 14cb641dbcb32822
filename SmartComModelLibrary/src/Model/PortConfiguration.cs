/*
 * Pairs a terminal port setup with the virtual port it is mapped to. Only replacing VirtualPort
 * raises a notification; assigning PortSetup notifies nothing.
 */
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
    public class PortConfiguration : ModelBase
    {
        public SC_TerminalPortSetup PortSetup { get; set; }

        private VirtualPortModel _VirtualPort;
        public VirtualPortModel VirtualPort
        {
            get { return this._VirtualPort; }
            set
            {
                if (this._VirtualPort != value)
                {
                    this._VirtualPort = value;
                    this.RaisePropertyChanged(() => this.VirtualPort);
                }
            }
        }
    }
}
