using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CNPostSharp.Constants;
using CNPostSharp.Notification;

namespace CNMVVMLibrary
{
    /// <summary>
    /// Base of every model: change notification for bound views and a validation indexer that
    /// returns null for a valid property and an error text otherwise.
    /// </summary>
    public abstract class ModelBase : INotifyPropertyChanged, INotifyPropertyChanging, IDataErrorInfo
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        public virtual string this[string columnName]
        {
            get { return null; }
        }

        public virtual string Error
        {
            get { return null; }
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            Raise(GetPropertyName(property));
        }

        public void RaisePropertyChanging<T>(Expression<Func<T>> property)
        {
            var handler = PropertyChanging;
            if (handler != null)
                handler(this, new PropertyChangingEventArgs(GetPropertyName(property)));
        }

        /// <summary>The name of the property the expression reads, e.g. () => Name gives "Name".</summary>
        public string GetPropertyName<T>(Expression<Func<T>> property)
        {
            var member = property.Body as MemberExpression;
            if (member == null)
                throw new ArgumentException("The expression must read a property", "property");
            return member.Member.Name;
        }

        public bool IsPropertyName<T>(string name, Expression<Func<T>> property)
        {
            return name == GetPropertyName(property);
        }

        private void Raise(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Called by the setters that the build weaves (FodyWeavers.xml) with the values before and
        /// after the set. Only properties marked [Notify] or [NotifyCustomRelay] are announced; a
        /// relay also announces the property it names.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object before, object after)
        {
            var marks = NotificationMarks.GetOrAdd(Tuple.Create(GetType(), propertyName), FindNotificationMarks);
            var notify = marks.Item1;
            var relay = marks.Item2;
            if (notify != null)
            {
                if (notify.NofityOptions == eNofityOption.OnValueChanged && Equals(before, after))
                    return;
                Raise(propertyName);
            }
            if (relay != null)
            {
                Raise(propertyName);
                Raise(relay.PropertyName);
            }
        }

        /// <summary>The attributes of each model type's properties, read once rather than on every set.</summary>
        private static readonly ConcurrentDictionary<Tuple<Type, string>, Tuple<NotifyAttribute, NotifyCustomRelayAttribute>> NotificationMarks =
            new ConcurrentDictionary<Tuple<Type, string>, Tuple<NotifyAttribute, NotifyCustomRelayAttribute>>();

        private static Tuple<NotifyAttribute, NotifyCustomRelayAttribute> FindNotificationMarks(Tuple<Type, string> key)
        {
            var property = key.Item1.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(p => p.Name == key.Item2);
            return property == null
                ? Tuple.Create<NotifyAttribute, NotifyCustomRelayAttribute>(null, null)
                : Tuple.Create(property.GetCustomAttribute<NotifyAttribute>(), property.GetCustomAttribute<NotifyCustomRelayAttribute>());
        }
    }
}
