/*
 * Offers Desktop, Tablet and Mobile as options. The default is the comma-separated join of all
 * three values, so a new property starts with every device set.
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class AppearanceSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Public so other code can read the same default without creating the factory.
        /// </summary>
        public static string DefaultValue => "desktop,tablet,mobile";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "Desktop", Value = "desktop" },
            new SelectItem { Text = "Tablet", Value = "tablet" },
            new SelectItem { Text = "Mobile", Value = "mobile" }
        };
            
    }
}
