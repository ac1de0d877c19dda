using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class VisualContentTypeSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// The base class returns this as the initial value, so it has to equal one of the Values
        /// below.
        /// </summary>
        public static string DefaultValue => "text";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
            new ISelectItem[]
            {
                new SelectItem { Text = "Text", Value = "text" },
                new SelectItem { Text = "Image", Value = "image" }
            };
    }
}
