using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class VerticalSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// The default center is the middle entry, not the first, so the initial value comes from
        /// here rather than from list order.
        /// </summary>
        public static string DefaultValue => "center";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
        new ISelectItem[]
        {
            new SelectItem { Text = "top", Value = "top" },
            new SelectItem { Text = "center", Value = "center" },
            new SelectItem { Text = "bottom", Value = "bottom" }
        };
    }
}
