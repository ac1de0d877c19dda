/*
 * Lists eight entry effects for an animated object: four move directions, fade in, fade out and
 * two zoom starts. A new property starts at "move--from--bottom".
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class ObjectAnimationTypeSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Equals the Value of the first item, "Move from bottom".
        /// </summary>
        public static string DefaultValue => "move--from--bottom";

        protected override object _defaultValue => DefaultValue;

        /// <summary>
        /// Each Value is stored in place of its label. For example, picking "Zoom from half" stores
        /// "zoom--from--half".
        /// </summary>
        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "Move from bottom", Value = "move--from--bottom" },
            new SelectItem { Text = "Move from top", Value = "move--from--top" },
            new SelectItem { Text = "Move from right", Value = "move--from--right" },
            new SelectItem { Text = "Move from left", Value = "move--from--left" },
            new SelectItem { Text = "Fade in", Value = "fade--in" },
            new SelectItem { Text = "Fade out", Value = "fade--out" },
            new SelectItem { Text = "Zoom from empty", Value = "zoom--from--empty" },
            new SelectItem { Text = "Zoom from half", Value = "zoom--from--half" }

        };
    }
}
