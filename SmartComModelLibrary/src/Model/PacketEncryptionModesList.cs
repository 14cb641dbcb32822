/*
 * Defines the three packet-encryption modes as name and id pairs for display in lists. Building a
 * PacketEncryptionModesList fills it and publishes its items through a static ItemList, which
 * GetItem searches by id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SmartComModelLibrary.Model
{
    public class PacketEncryptionMode
    {
        public string Name { get; set; }
        public int Id { get; set; }

        public PacketEncryptionMode(string name, int id)
        {
            Name = name;
            Id = id;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// Ids 0, 1 and 2 map to Disabled, Optional and Forced; ToString returns the name so list
    /// controls show it.
    /// </summary>
    public class PacketEncryptionModesList : ObservableCollection<PacketEncryptionMode>
    {
        public static IList<PacketEncryptionMode> ItemList { get; set; }

        public PacketEncryptionModesList()
        {
            Add(new PacketEncryptionMode("Disabled", 0));
            Add(new PacketEncryptionMode("Optional", 1));
            Add(new PacketEncryptionMode("Forced", 2));
            // Each construction replaces the static ItemList with this instance's items, so
            // GetItem searches the most recently built list and needs at least one instance to
            // exist.
            ItemList = Items;
        }

        /// <summary>
        /// Linear search by id, for example 2 returns the Forced entry; an id with no match returns
        /// null.
        /// </summary>
        public static PacketEncryptionMode GetItem(int id)
        {
            foreach (var item in ItemList)
            {
                if (item.Id == id)
                    return item;
            }

            return null;
        }
    }
}
