/*
 * Holds one terminal-to-group assignment as three integer IDs, TinGID, TID and GID, each raising a
 * change notification only when its value differs. No fill method is defined here, so callers set
 * the three values one by one.
 */
using CNMVVMLibrary;
using SmartCom;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// SC Terminal in group
    /// </summary>
    public class SC_TerminalInGroup : ModelBase
    {
        #region Property TinGID
        private int _TinGID;
        /// <summary>
        /// GID z tabulky
        /// </summary>
        public int TinGID
        {
            get
            {
                return _TinGID;
            }
            set
            {
                // Integers are compared by value, so assigning the same ID again raises no
                // notification.
                if (_TinGID != value)
                {
                    _TinGID = value;
                    RaisePropertyChanged(()=>TinGID);
                }
            }
        }
        #endregion


        #region Property TID
        private int _TID;
        /// <summary>
        /// TID z tabulky
        /// </summary>
        public int TID
        {
            get
            {
                return _TID;
            }
            set
            {
                // This is an int like the other two IDs, so a negative value is accepted without
                // any check here.
                if (_TID != value)
                {
                    _TID = value;
                    RaisePropertyChanged(()=>TID);
                }
            }
        }
        #endregion


        #region Property GID
        private int _GID;
        /// <summary>
        /// GID z tabulky
        /// </summary>
        public int GID
        {
            get
            {
                return _GID;
            }
            set
            {
                // Nothing here relates GID to TID or TinGID, and each value is stored
                // independently.
                if (_GID != value)
                {
                    _GID = value;
                    RaisePropertyChanged(()=>GID);
                }
            }
        }

        #endregion
    }
}
