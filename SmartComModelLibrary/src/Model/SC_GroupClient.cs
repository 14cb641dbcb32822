/*
 * Holds one client-to-group membership record, made of a client ID and type plus a group ID, and
 * fills it from a native sc_client_group struct. Each property raises a change notification only
 * when its value changes.
 */
using CNMVVMLibrary;
using SmartCom;

namespace SmartComModelLibrary.Model
{
    public class SC_GroupClient : ModelBase
    {
        #region Property ClientType
        private sc_client_type _ClientType;
        public sc_client_type ClientType
        {
            get
            {
                return _ClientType;
            }
            set
            {
                if (_ClientType != value)
                {
                    _ClientType = value;
                    RaisePropertyChanged(()=>ClientType);
                }
            }
        }
        #endregion


        #region Property ClientID
        private uint _ClientID;
        public uint ClientID
        {
            get
            {
                return _ClientID;
            }
            set
            {
                if (_ClientID != value)
                {
                    _ClientID = value;
                    RaisePropertyChanged(()=>ClientID);
                }
            }
        }
        #endregion


        #region Property GroupID
        private uint _GroupID;
        public uint GroupID
        {
            get
            {
                return _GroupID;
            }
            set
            {
                if (_GroupID != value)
                {
                    _GroupID = value;
                    RaisePropertyChanged(()=>GroupID);
                }
            }
        }
        #endregion

        /// <summary>
        /// The three struct fields are copied one by one, so each changed field raises its own
        /// notification and unchanged fields stay silent. Filling twice from the same struct
        /// therefore raises nothing the second time.
        /// </summary>
        public void FillFrom(sc_client_group data)
        {
            this.ClientID = data.client_id;
            this.ClientType = data.client_type;
            this.GroupID = data.group_id;
        }
    }
}
