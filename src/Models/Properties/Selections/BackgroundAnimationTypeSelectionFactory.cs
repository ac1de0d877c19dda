/*
 * Lists six background animation effects. SelectionFactoryBase applies "zoom--in" as the initial
 * value of a new property.
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class BackgroundAnimationTypeSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Equals the Value of the first item, "Zoom in/out".
        /// </summary>
        public static string DefaultValue => "zoom--in";

        protected override object _defaultValue => DefaultValue;

        /// <summary>
        /// The Text is shown to editors, and the Value string is what gets stored. "fade--in" also
        /// appears in ObjectAnimationTypeSelectionFactory.
        /// </summary>
        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "Zoom in/out", Value = "zoom--in" },
            new SelectItem { Text = "Fade in/out", Value = "fade--in" },
            new SelectItem { Text = "Saturation", Value = "saturate" },
            new SelectItem { Text = "Blur/Unblur", Value = "blur" },
            new SelectItem { Text = "Contrast", Value = "contrast" },
            new SelectItem { Text = "Brightness", Value = "brightness" }

        };
        
    }
}
