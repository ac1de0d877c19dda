using System;
using System.Linq;

namespace TorveTro.Business.Attributes.VisibilityAttributes
{
    /// <summary>
    /// A rule on a property of a content type that shows or hides another property, named by PropertyName, by the
    /// current value of the property it stands on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public abstract class PropertyVisibilityAttribute : Attribute
    {
        protected PropertyVisibilityAttribute(string propertyName, object[] values)
        {
            PropertyName = propertyName;
            Values = values;
        }

        public string PropertyName { get; }

        public object[] Values { get; }

        protected bool Matches(object value) => Values.Any(v => Equals(v, value));

        public abstract bool Hides(object value);
    }
}
