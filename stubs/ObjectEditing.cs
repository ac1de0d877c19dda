// Stands in for the Episerver CMS 11 host's edit-UI metadata (EPiServer.Shell and EPiServer.Cms.Shell.UI):
// the edit UI itself is the host's and does not run here.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using EPiServer.Core;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;

namespace EPiServer.Shell.ObjectEditing
{
    /// <summary>The metadata the edit UI builds for one property.</summary>
    public class ExtendedMetadata : ModelMetadata
    {
        public ExtendedMetadata(Type containerType, Type modelType, string propertyName)
            : base(new EmptyModelMetadataProvider(), containerType, null, modelType, propertyName) { }

        public object InitialValue { get; set; }
        public string ClientEditingClass { get; set; }
        public IDictionary<string, object> EditorConfiguration { get; } = new Dictionary<string, object>();
        public IDictionary<string, object> OverlayConfiguration { get; } = new Dictionary<string, object>();
    }

    public interface ISelectItem
    {
        string Text { get; }
        object Value { get; }
    }

    public class SelectItem : ISelectItem
    {
        public string Text { get; set; }
        public object Value { get; set; }
    }

    public interface ISelectionFactory
    {
        IEnumerable<ISelectItem> GetSelections(ExtendedMetadata metadata);
    }

    /// <summary>
    /// This stub only carries the factory type. The host's attribute takes part in metadata
    /// creation and sets a selection editor with options from the factory; here nothing reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectOneAttribute : Attribute
    {
        public Type SelectionFactoryType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class SelectManyAttribute : Attribute
    {
        public Type SelectionFactoryType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EditorDescriptorAttribute : Attribute
    {
        public Type EditorDescriptorType { get; set; }
    }

    /// <summary>The host's edit UI merges its editor configuration over the editor descriptor's.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ClientEditorAttribute : Attribute
    {
        public string EditorConfiguration { get; set; }
    }
}

namespace EPiServer.Shell.ObjectEditing.EditorDescriptors
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EditorDescriptorRegistrationAttribute : Attribute
    {
        public Type TargetType { get; set; }
        public string UIHint { get; set; }
    }

    public class EditorDescriptor
    {
        public string ClientEditingClass { get; set; }
        public object DefaultValue { get; set; }
        public IDictionary<string, object> EditorConfiguration { get; } = new Dictionary<string, object>();

        public virtual void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            if (ClientEditingClass != null) metadata.ClientEditingClass = ClientEditingClass;
            if (DefaultValue != null) metadata.InitialValue = DefaultValue;
            foreach (var pair in EditorConfiguration)
                metadata.EditorConfiguration[pair.Key] = pair.Value;
        }
    }
}

namespace EPiServer.Cms.Shell.UI.ObjectEditing
{
    /// <summary>The metadata of a property of a content item being edited.</summary>
    public class ContentDataMetadata : ExtendedMetadata
    {
        public ContentDataMetadata(IContentData ownerContent, Type modelType, string propertyName)
            : base(ownerContent.GetType(), modelType, propertyName) { OwnerContent = ownerContent; }

        public IContentData OwnerContent { get; }
    }
}

namespace EPiServer.Cms.Shell.UI.ObjectEditing.EditorDescriptors
{
    public class ContentAreaEditorDescriptor : EditorDescriptor
    {
        public IDictionary<string, object> OverlayConfiguration { get; } = new Dictionary<string, object>();

        public override void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            base.ModifyMetadata(metadata, attributes);
            foreach (var pair in OverlayConfiguration)
                metadata.OverlayConfiguration[pair.Key] = pair.Value;
        }
    }

    public class CollectionEditorDescriptor<T> : EditorDescriptor { }
}

namespace EPiServer.Shell
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UIDescriptorRegistrationAttribute : Attribute { }

    public class UIDescriptor<T> { }

    public static class Paths
    {
        /// <summary>~/modules/[assembly name]/[assembly version, 3 parts]/[path]</summary>
        public static string ToClientResource(Type moduleType, string resourcePath)
        {
            var name = moduleType.Assembly.GetName();
            return $"~/modules/{name.Name}/{name.Version.ToString(3)}/{resourcePath}";
        }
    }
}
