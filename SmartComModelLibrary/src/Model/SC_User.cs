/*
 * Represents a user account with login, password, names, flags and group membership, and validates
 * user input through its string indexer. The indexer checks Login, FullName, Password,
 * RetypedPassword and Description. It returns the first failed rule as text, a single space for an
 * empty required field, or null when the value passes. FillFrom loads an account from native
 * structs and turns the stored hex password back into text. The static AllUsers list, when
 * assigned, lets the login check reject names already taken by another user.
 */
using System;
using System.Linq;
using CNMVVMLibrary;
using SmartComStructuresLibrary;
using SmartCom;
using System.ComponentModel;

namespace SmartComModelLibrary.Model
{
    public class SC_User : ModelBase, IFillable<SmartCom.sc_user_info_struct>, IFillable<SmartCom.sc_user>
    {
        public SC_User()
        {
            Groups = new ObservableCollectionEx<SC_Group>();

            // Ref is called only after the Groups collection exists, and it receives each group's
            // Users selector and this user.
            Groups.Ref(x => x.Users, this);
        }


        #region Property Login
        private string _Login;
        public string Login
        {
            get
            {
                return _Login;
            }
            set
            {
                if (_Login != value)
                {
                    _Login = value;
                    RaisePropertyChanged(() => Login);
                }
            }
        }
        #endregion


        #region Property Password
        private string _Password;
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password != value)
                {
                    _Password = value;
                    RaisePropertyChanged(() => Password);
                }
            }
        }
        #endregion


        #region Property RetypedPassword
        private string _RetypedPassword;
        public string RetypedPassword
        {
            get
            {
                return _RetypedPassword;
            }
            set
            {
                if (_RetypedPassword != value)
                {
                    _RetypedPassword = value;
                    RaisePropertyChanged(() => RetypedPassword);
                }
            }
        }
        #endregion


        #region Property UID
        private uint _UID;
        public uint UID
        {
            get
            {
                return _UID;
            }
            set
            {
                if (_UID != value)
                {
                    _UID = value;
                    RaisePropertyChanged(() => UID);
                }
            }
        }
        #endregion


        #region Property FullName
        private string _FullName;
        public string FullName
        {
            get
            {
                return _FullName;
            }
            set
            {
                if (_FullName != value)
                {
                    _FullName = value;
                    RaisePropertyChanged(() => FullName);
                }
            }
        }
        #endregion


        #region Property Description
        private string _Description;
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    _Description = value;
                    RaisePropertyChanged(() => Description);
                }
            }
        }
        #endregion


        #region Property IsAdministrator
        /// <summary>
        /// <see cref="user_flags"/>
        /// </summary>
        public bool IsAdministrator
        {
            get
            {
                // The administrator right is one bit of user_flags, and the other bits stay as
                // they were loaded.
                return (this.user_flags & (uint)sc_user_flags.SC_UF_ADMINISTRATOR) != 0;
            }
            set
            {
                // A notification is raised only when the bit actually flips, so setting true on an
                // administrator changes nothing. The OR sets just this bit and the AND with the
                // complement clears just this bit, leaving every other flag unchanged.
                if (((this.user_flags & (uint)sc_user_flags.SC_UF_ADMINISTRATOR) != 0) != value)
                {
                    if (value)
                        this.user_flags |= (uint)sc_user_flags.SC_UF_ADMINISTRATOR;
                    else
                        this.user_flags &= ~(uint)sc_user_flags.SC_UF_ADMINISTRATOR;

                    RaisePropertyChanged(() => IsAdministrator);
                }
            }
        }

        /// <summary>
        /// <see cref="user_flags"/>
        /// </summary>
        public uint user_flags;
        #endregion
        #region Property IsOnline

        /// <summary>
        /// Stav uzivatele IsOnline
        /// </summary>
        public bool IsOnline
        {
            get
            {
                return _IsOnline;
            }
            set
            {
                if (_IsOnline != value)
                {
                    _IsOnline = value;
                    RaisePropertyChanged(() => IsOnline);
                }
            }
        }

        /// <summary>
        /// Vraci true, pokud se jedna o platny online state
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public static bool IsOnlineState(sc_conn_states state)
        {
            // Only the two validated states count as online, and every other sc_conn_states value
            // returns false.
            return ((state == sc_conn_states.SC_CON_VALIDATED) || (state == sc_conn_states.SC_CON_VALIDATED_LIMIT));
        }
        bool _IsOnline;
        #endregion


        /// <summary>
        /// The constructor creates this collection, so it starts non-null for every new instance.
        /// </summary>
        public ObservableCollectionEx<SC_Group> Groups { get; set; }

        /// <summary>
        /// Obsahuje vsechny uzivatele pripojene do systemu. Musi se rucne nastavit.
        /// </summary>
        public static ObservableCollectionEx<SC_User> AllUsers { get; set; }


        override public string this[string columnName]
        {
            get
            {
                // Each property block returns on its first failed rule, checked in the order
                // written, so only one message shows at a time.
                if (IsPropertyName(columnName, () => Login))
                {
                    // A single space is a non-empty error string with no visible text, so an empty
                    // required field is flagged without a message.
                    if (String.IsNullOrWhiteSpace(Login))
                        return " ";//light error

                    

                    if ((Login.Length < 5) || (Login.Length > 32))
                        return "Invalid Login Length";

                    if (!Validators.ValidCharacters.IsMatch(Login))
                        return "Invalid Characters";

                    if (AllUsers != null)
                    {
                        // Users with the same UID are skipped, so an edited user does not clash
                        // with its own entry. A user keeping the login it was loaded with passes,
                        // while a user with a different UID taking that login fails.
                        if (AllUsers.Contains(user => user.Login == this.Login && user.UID != this.UID))
                            return "User Already Exists";
                    }
                 }

                if (IsPropertyName(columnName, () => FullName))
                {
                    if (String.IsNullOrWhiteSpace(FullName))    
                        return " ";//light error

                    if (FullName.Length > 32)
                        return "Invalid Name Length";

                    if (!Validators.ValidCharactersCzechDesc.IsMatch(FullName))
                        return "Invalid Characters";
                }

                if (IsPropertyName(columnName, () => RetypedPassword))
                {
                    if (String.IsNullOrWhiteSpace(RetypedPassword))
                        return " ";

                    if ((RetypedPassword.Length < 5) || (RetypedPassword.Length > 64))
                        return "Invalid Password Length";

                    // The mismatch rule appears under both RetypedPassword and Password, so
                    // whichever field is being validated shows it. Two different 6-character
                    // passwords fail here for both fields.
                    if (RetypedPassword != Password)
                        return "Retype Passwords must be same";

                    if (!Validators.ValidCharacters.IsMatch(RetypedPassword))
                        return "Invalid Characters";
                }
                
                
                if (IsPropertyName(columnName, () => Password))
                {
                    if (String.IsNullOrWhiteSpace(Password))
                        return " ";//light error

                    if ((Password.Length < 5) || (Password.Length > 64))
                        return "Invalid Password Length";

                    
                    if (RetypedPassword != Password)
                        return "Retype Passwords must be same";

                    if (!Validators.ValidCharacters.IsMatch(Password))
                        return "Invalid Characters";
                }

                if (IsPropertyName(columnName, () => Description))
                {

                    // An empty Description is valid, because String.Empty means no error, unlike
                    // the single space used for required fields.
                    if (String.IsNullOrWhiteSpace(Description))    
                        return String.Empty;

                    // The 256 limit is checked through Validators.ValidDecodeLenght rather than
                    // through string Length.
                    if (!Validators.ValidDecodeLenght(Description, 256))
                        return "Invalid Description Length";

                    if (!Validators.ValidCharactersCzechDesc.IsMatch(Description))
                        return "Invalid Characters";
                }

                // Null means no error, both for a valid value and for any other property name.
                return null;

            }
        }

        public void FillFrom(SmartCom.sc_user data)
        {

            this.UID = data.user_id;
            this.FullName = data.realname.ToStr();
            this.Login = data.username.ToStr();
            this.Description = data.desc.ToStr();

            
            // The stored password is a hex string. It is converted to bytes, passed through
            // SymmetricCrypt and turned back into text before it is stored in Password.
            var decodedPass = SmartComCryptography.HexStringToByteArray(data.password.ToStr());
            
            this.Password = SmartComCryptography.SymmetricCrypt(decodedPass, false, true, true).ToStr();


            // The flags are written to the field directly, so loading them raises no notification
            // for IsAdministrator.
            this.user_flags = data.user_flags;
        }

        public void FillFrom(SmartCom.sc_user_info_struct data)
        {
            // The info struct carries the account in its config member, so both overloads fill the
            // same properties.
            FillFrom(data.config);
        }
    }
}
