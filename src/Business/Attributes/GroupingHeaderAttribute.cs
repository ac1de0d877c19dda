using System;
using System.Collections.Generic;
using System.Web.Mvc;

namespace TorveTro.Business.Attributes
{
    /// <summary>
    /// Puts a header (title and icon) on the property's edit metadata; the module's client initialiser draws it
    /// above the property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GroupingHeaderAttribute : Attribute, IMetadataAware
    {
        public const string MetadataKey = "groupingHeader";

        public GroupingHeaderAttribute(string title, string icon = null)
        {
            Title = title;
            Icon = icon;
        }

        public string Title { get; }

        public string Icon { get; }

        public void OnMetadataCreated(ModelMetadata metadata)
        {
            metadata.AdditionalValues[MetadataKey] = new Dictionary<string, string> { { "title", Title }, { "icon", Icon } };
        }
    }
}
