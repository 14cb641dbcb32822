using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace CNMVVMLibrary
{
    /// <summary>An observable collection with a predicate search and many-to-many back references.</summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
        public bool Contains(Func<T, bool> predicate)
        {
            return this.Any(predicate);
        }

        /// <summary>Reorders the items in place by the key, keeping the order of equal keys.</summary>
        public void Sort<TKey>(Func<T, TKey> keySelector)
        {
            var sorted = this.OrderBy(keySelector).ToList();
            for (int i = 0; i < sorted.Count; i++)
            {
                int old = IndexOf(sorted[i]);
                if (old != i)
                    Move(old, i);
            }
        }

        /// <summary>
        /// Keeps the other side of a many-to-many link in step: an item added here gets owner in
        /// the collection otherSide gives for it, and an item removed here loses it.
        /// </summary>
        public void Ref<TOwner>(Func<T, ICollection<TOwner>> otherSide, TOwner owner)
        {
            CollectionChanged += (sender, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (T item in e.NewItems)
                    {
                        var other = otherSide(item);
                        if (other != null && !other.Contains(owner))
                            other.Add(owner);
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Remove)
                {
                    foreach (T item in e.OldItems)
                    {
                        var other = otherSide(item);
                        if (other != null && other.Contains(owner))
                            other.Remove(owner);
                    }
                }
            };
        }
    }
}
