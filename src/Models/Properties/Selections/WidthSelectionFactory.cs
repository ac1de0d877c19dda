/*
 * Maps percentage widths to integer column counts out of 12. A new property starts at 12, which is
 * full width.
 */
using EPiServer.Shell.ObjectEditing;

namespace TorveTro.Models.Properties.Selections
{
    /// <summary>
    /// Enables selecting from a number of predefined options in edit mode
    /// </summary>
    public class WidthSelectionFactory : SelectionFactoryBase
    {
        /// <summary>
        /// Unlike the other factories, this default is an int, because the stored values are column
        /// counts.
        /// </summary>
        public static int DefaultValue => 12;
        protected override object _defaultValue => DefaultValue;

        /// <summary>
        /// Each label is the count divided by 12. For example, 8 / 12 = 66.7% is shown as "66%",
        /// and 4 / 12 is shown as "33%".
        /// </summary>
        protected override ISelectItem[] Selections =>
            new ISelectItem[]
            {
                new SelectItem { Text = "100%", Value = 12 },
                new SelectItem { Text = "75%", Value = 9 },
                new SelectItem { Text = "66%", Value = 8 },
                new SelectItem { Text = "50%", Value = 6 },
                new SelectItem { Text = "33%", Value = 4 },
                new SelectItem { Text = "25%", Value = 3 }
            };
    }
}
