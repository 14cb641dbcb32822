/*
 * Models one group for binding: notifying properties hold its name, description, id and four right
 * flags, and two collections hold its users and terminals. FillFrom copies the id, name and
 * description from an sc_group record. SetRight then sets one right flag per call. The string
 * indexer validates the name and description for the UI and returns an error text or null. Its
 * duplicate-name check reads the static AllGroups list, which every instance shares.
 */
using System;
using CNMVVMLibrary;
using SmartCom;
using CNPostSharp.Notification;
using System.Linq;

namespace SmartComModelLibrary.Model
{
    /// <summary>
    /// Group object
    /// </summary>
    public class SC_Group : ModelBase, IFillable<sc_group>
    {
        public SC_Group()
        {
            Users = new ObservableCollectionEx<SC_User>();
            Users.Ref(x => x.Groups, this);
            Terminals = new ObservableCollectionEx<SC_Terminal>();
            Terminals.Ref(x => x.Groups, this);
        }

        public ObservableCollectionEx<SC_User> Users { get; set; }
        public ObservableCollectionEx<SC_Terminal> Terminals { get; set; }

        /// <summary>
        /// Every instance shares this list, and the GroupName validation reads it to find
        /// duplicates. While it is null, no duplicate check is made.
        /// </summary>
        public static ObservableCollectionEx<SC_Group> AllGroups { get; set; }
        /// <summary>
        /// IsSelected property
        /// </summary>
        [Notify]
        public bool IsSelected { get; set; }

        /// <summary>
        /// GroupName property
        /// </summary>
        [Notify]
        public string GroupName { get; set; }

        /// <summary>
        /// Description property
        /// </summary>
        [Notify]
        public string Description { get; set; }

        /// <summary>
        /// GID property
        /// </summary>
        [Notify]
        public uint GID { get; set; }

        /// <summary>
        /// AllowRightRead property
        /// </summary>
        [Notify]
        public bool AllowRightRead { get; set; }

        /// <summary>
        /// AllowRightConnect property
        /// </summary>
        [Notify]
        public bool AllowRightConnect { get; set; }

        /// <summary>
        /// AllowRightConfigure property
        /// </summary>
        [Notify]
        public bool AllowRightConfigure { get; set; }

        /// <summary>
        /// AllowRightMonitor property
        /// </summary>
        [Notify]
        public bool AllowRightMonitor { get; set; }

        /// <summary>
        /// Only the id, name and description are copied here. The rights, users and terminals stay
        /// as they are.
        /// </summary>
        public void FillFrom(sc_group data)
        {
            GID = data.group_id;
            GroupName = data.gname.ToStr();
            Description = data.desc.ToStr();
        }

        /// <summary>
        /// The uint is cast to sc_rights. Only a rightValue of exactly 1 grants the right, and any
        /// other value, such as 0 or 2, clears it. An unknown right falls to default and changes no
        /// flag.
        /// </summary>
        public void SetRight(uint right, uint rightValue)
        {
            var scRight = (sc_rights) right;
            switch (scRight)
            {
                case sc_rights.Read:
                    AllowRightRead = rightValue == 1;
                    break;
                case sc_rights.Connect:
                    AllowRightConnect = rightValue == 1;
                    break;
                case sc_rights.Configure:
                    AllowRightConfigure = rightValue == 1;
                    break;
                case sc_rights.Monitor:
                    AllowRightMonitor = rightValue == 1;
                    break;
                default:
                    break;
            }
        }

        public override string this[string columnName]
        {
            get
            {
                // The checks run in order and the first one that fails returns. For example, "Ops"
                // has length 3, which is outside 5 to 32 inclusive, so it returns "Invalid Name
                // Length" before the character check runs.
                if (this.IsPropertyName(columnName, () => GroupName))
                {
                    if (string.IsNullOrWhiteSpace(GroupName))
                        return " ";
                    if (GroupName.Length < 5 || GroupName.Length > 32)
                        return "Invalid Name Length";
                    if (!Validators.ValidCharacters.IsMatch(GroupName))
                        return "Invalid Characters";
                    // A match needs the same name and a different GID. This group's own entry in
                    // AllGroups has the same GID, so it never counts as a duplicate of itself.
                    if (AllGroups != null)
                        if (AllGroups.Contains(group => group.GroupName == GroupName && group.GID != GID))
                            return "Group Already Exists";
                }

                // An empty or whitespace description returns string.Empty, so the length limit of
                // 256 and the character check run only on non-blank text.
                if (this.IsPropertyName(columnName, () => Description))
                {
                    if (string.IsNullOrWhiteSpace(Description))
                        return string.Empty;
                    if (!Validators.ValidDecodeLenght(Description, 256))
                        return "Invalid Description Length";
                    if (!Validators.ValidCharactersCzechDesc.IsMatch(Description))
                        return "Invalid Characters";
                }

                // Null marks the column as valid. It is also returned for any column other than
                // GroupName and Description.
                return null;
            }
        }
    }
}
