/*
 * Lists five background kinds, from a static image to a solid colour. A new property starts as
 * "image", the static image.
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class BackgroundTypeSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Equals the Value of the "Static Image" item.
        /// </summary>
        public static string DefaultValue => "image";
        protected override object _defaultValue => DefaultValue;

        /// <summary>
        /// Stored values are hyphenated strings such as "youtube--video". Editors see only the
        /// Text.
        /// </summary>
        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "Static Image", Value = "image" },
            new SelectItem { Text = "Image with Parallax", Value = "image--with--parallax" },
            new SelectItem { Text = "Youtube Video", Value = "youtube--video" },
            new SelectItem { Text = "Html Video", Value = "html--video" },
            new SelectItem { Text = "Solid Color", Value= "solid--color"}

        };
    }
}
