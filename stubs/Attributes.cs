// Stands in for the Episerver CMS 11 host's attributes and constants for content types, properties and templates.
using System;

namespace EPiServer.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ContentTypeAttribute : Attribute
    {
        public string DisplayName { get; set; }
        public string GUID { get; set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class CultureSpecificAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property)]
    public class AllowedTypesAttribute : Attribute
    {
        public AllowedTypesAttribute(params Type[] allowedTypes) { AllowedTypes = allowedTypes; }
        public Type[] AllowedTypes { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class GroupDefinitionsAttribute : Attribute { }

    /// <summary>The thumbnail of a content type in the new-content dialog.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ImageUrlAttribute : Attribute
    {
        public ImageUrlAttribute(string path) { Path = path; }
        public string Path { get; }
    }
}

namespace EPiServer.PlugIn
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PropertyDefinitionTypePlugInAttribute : Attribute { }
}

namespace EPiServer.Web
{
    public static class UIHint
    {
        public const string Image = "image";
        public const string Video = "video";
        public const string Textarea = "textarea";
    }

    /// <summary>A template that renders content of type T.</summary>
    public interface IRenderTemplate<in T> { }
}

namespace EPiServer.Framework.Web
{
    public static class RenderingTags
    {
        public const string Preview = "Preview";
        public const string Edit = "Edit";
    }

    /// <summary>
    /// This stub has only MvcController, while the host's enum also has other template categories.
    /// </summary>
    public enum TemplateTypeCategories { MvcController }
}

namespace EPiServer.Framework.DataAnnotations
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TemplateDescriptorAttribute : Attribute
    {
        public bool Inherited { get; set; }
        public EPiServer.Framework.Web.TemplateTypeCategories TemplateTypeCategory { get; set; }
        public string[] Tags { get; set; }
        public bool AvailableWithoutTag { get; set; } = true;
    }
}

namespace EPiServer.Framework.Web.Mvc
{
    [AttributeUsage(AttributeTargets.Class)]
    public class RequireClientResourcesAttribute : Attribute { }
}

namespace EPiServer.Framework
{
    /// <summary>Marks a class whose Initialize the host runs once at start-up.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class InitializableModuleAttribute : Attribute { }
}

namespace EPiServer.Framework.Initialization
{
    public class InitializationEngine { }

    /// <summary>
    /// The host's interface also declares Uninitialize. Here only Initialize exists, so nothing is
    /// undone when the application shuts down.
    /// </summary>
    public interface IInitializableModule
    {
        void Initialize(InitializationEngine context);
    }
}
