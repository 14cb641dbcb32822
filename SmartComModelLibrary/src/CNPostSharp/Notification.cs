using System;
using CNPostSharp.Constants;

namespace CNPostSharp.Constants
{
    public enum eNofityOption
    {
        /// <summary>Announce every set.</summary>
        Always,
        /// <summary>Announce a set only when the value differs from the one before.</summary>
        OnValueChanged,
    }
}

namespace CNPostSharp.Notification
{
    /// <summary>Marks a property whose sets ModelBase announces.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotifyAttribute : Attribute
    {
        public eNofityOption NofityOptions { get; set; }
    }

    /// <summary>Marks a property whose sets announce it and the named property.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class NotifyCustomRelayAttribute : Attribute
    {
        public NotifyCustomRelayAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }
}
