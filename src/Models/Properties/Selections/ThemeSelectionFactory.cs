using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class ThemeSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// New content starts on the dark theme. The default must equal one of the two Values below
        /// to be preselected.
        /// </summary>
        public static string DefaultValue => "theme--dark";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
            new ISelectItem[]
            {
                new SelectItem { Text = "Dark", Value = "theme--dark" },
                new SelectItem { Text = "Light", Value = "theme--light" }
            };
            
    }
}
