/*
 * Lets editors turn parallax off or choose one of four movement directions. A new property starts
 * as "disabled".
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class ParallaxDirectionSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Equals the Value of the "Disabled" item, so parallax is off until an editor picks a
        /// direction.
        /// </summary>
        public static string DefaultValue => "disabled";
        protected override object _defaultValue => DefaultValue;

        /// <summary>
        /// The labels and values differ in form: "Move top" stores "move--top".
        /// </summary>
        protected override ISelectItem[] Selections =>
            new ISelectItem[]
            {
                new SelectItem { Text = "Disabled", Value = "disabled" },
                new SelectItem { Text = "Move down", Value = "move--down" },
                new SelectItem { Text = "Move top", Value = "move--top" },
                new SelectItem { Text = "Move right", Value = "move--right" },
                new SelectItem { Text = "Move left", Value = "move--left" }
            };
    }
}
