using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class SceneWidthSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// These Values use a single hyphen, unlike the double-hyphen values elsewhere. Keep the
        /// default spelled exactly like its entry.
        /// </summary>
        public static string DefaultValue => "content-width";
        protected override object _defaultValue => DefaultValue;

        protected override ISelectItem[] Selections =>
            new ISelectItem[]
            {
                new SelectItem { Text = "Content Width", Value = "content-width" },
                new SelectItem { Text = "Full Width", Value ="full-width"}
            };
    }
}
