using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class HorizontalSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// The default center is also the first entry, so the dropdown opens on it. Keep it among
        /// the Values below.
        /// </summary>
        public static string DefaultValue => "center";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "center", Value = "center" },
            new SelectItem { Text = "left", Value = "left" },
            new SelectItem { Text = "right", Value = "right" }
        };
            
    }
}
