/*
 * Represents one access-right entry of a group as four unsigned values, group, right identifier,
 * right and value, each with a setter that raises change notification only when the value actually
 * changes. FillFrom copies the entry field by field from the native sc_right structure.
 */
namespace SmartComModelLibrary.Model {
    using CNMVVMLibrary;
    using SmartCom;
    public class SC_Right : ModelBase {
        private uint _GID;
        private uint _RID;
        private uint _Right;
        private uint _Value;

        /// <summary>
        /// Inicializuje novou instanci třídy <see cref="SC_Right"/>
        /// </summary>
        public SC_Right() {
        }

        public uint GID {
            get {
                return _GID;
            }
            set {
                if (_GID != value) {
                    _GID = value;
                    RaisePropertyChanged(() => GID);
                }
            }
        }

        public uint RID {
            get {
                return _RID;
            }
            set {
                if (_RID != value) {
                    _RID = value;
                    RaisePropertyChanged(() => RID);
                }
            }
        }
        
        public uint Right {
            get {
                return _Right;
            }
            set {
                if (_Right != value) {
                    _Right = value;
                    RaisePropertyChanged(() => Right);
                }
            }
        }

        public uint Value {
            get {
                return _Value;
            }
            set {
                if (_Value != value) {
                    _Value = value;
                    RaisePropertyChanged(() => Value);
                }
            }
        }

        #region IFillable
        /// <summary>
        /// Copies the four native fields in order; fields equal to the current values raise no
        /// notification.
        /// </summary>
        public void FillFrom(sc_right data) {
            GID = data.group_id;
            RID = data.right_id;
            Right = data.right;
            Value = data.value;
        }
        #endregion
    }
}
