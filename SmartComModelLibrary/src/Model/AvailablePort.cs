/*
 * Holds one port name and an in-use flag for a list of selectable ports. Each setter raises a
 * change notification only when the value really differs. A shared static instance named None
 * stands for choosing no virtual port.
 */
using CNMVVMLibrary;

namespace SmartComModelLibrary.Model
{
    public class AvailablePort : ModelBase
    {
        /// <summary>
        /// A single static object, so a change to its properties is seen through every reference to
        /// None.
        /// </summary>
        public static AvailablePort NoneVirtualPort = new AvailablePort { PortName = "None" };

        private string _PortName;
        public string PortName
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

        private bool _IsInUse;
        public bool IsInUse
        {
            get { return this._IsInUse; }
            set
            {
                if (this._IsInUse != value)
                {
                    this._IsInUse = value;
                    this.RaisePropertyChanged(() => this.IsInUse);
                }
            }
        }
    }
}
