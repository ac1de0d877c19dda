using System;
using EPiServer.DataAnnotations;

namespace TorveTro.Business.Attributes
{
    /// <summary>
    /// The thumbnail of every showcase content type in the new-content dialog, an image shipped inside the module.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ShowcaseContentTypeImgAttribute : ImageUrlAttribute
    {
        public ShowcaseContentTypeImgAttribute()
            : base(Global.UnsafeModuleRelativeResourcePath("ClientResources/Images/ShowcaseContentType.png"))
        {
        }
    }
}
