/*
 * Pairs a display name with a PortTypes value so a combo box can list the available port types.
 * Both properties raise a change notification only when the new value differs from the stored one.
 */
using CNMVVMLibrary;
using SmartComStructuresLibrary;
using SmartCom;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Model pro ulozeni jednotlivych typu portu pro prijmovou strukturu
    /// </summary>
    public class PortTypeModel : ModelBase
    {
        /// <summary>
        /// Jmeno pro zobrazeni do comba
        /// </summary>
        string _PortTypeName;

        /// <summary>
        /// Typ portu s jakym se ma zvladnou
        /// </summary>
        PortTypes _PortType;

        /// <summary>
        /// Jmeno pro zobrazeni do comba
        /// </summary>
        public string PortTypeName
        {
            get
            {
                return _PortTypeName;
            }

            set
            {
                // Strings are compared by value, so assigning an equal string raises no
                // notification.
                if (_PortTypeName != value)
                {
                    _PortTypeName = value;
                    RaisePropertyChanged(() => PortTypeName);
                }
            }
        }

        /// <summary>
        /// Typ portu s jakym se ma zvladnou
        /// </summary>
        public PortTypes PortType
        {
            get
            {
                return _PortType;
            }

            set
            {
                // PortTypes is compared as an enum value, so reassigning the same type is ignored.
                if (_PortType != value)
                {
                    _PortType = value;
                    RaisePropertyChanged(() => PortType);
                }
            }
        }
    }
}
