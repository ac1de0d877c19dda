/*
 * Supplies the element alignment choices: an empty option, followed by left, center and right.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.ServiceLocation;

namespace TorveTro.Models.Properties.Selections
{
    public class ElementHorizontalSelectionFactory : SelectionFactoryBase
    {
        public static string DefaultValue
        {
            // The empty string matches the value of the blank first option.
            get { return ""; }
        }

        protected override object _defaultValue
        {
            get { return DefaultValue; }
        }

        protected override ISelectItem[] Selections
        {
            get
            {
                // A new array is built on each read.
                return new[]
                {
                    new SelectItem() {Text = "", Value = ""},
                    new SelectItem() {Text = "left", Value = "left"},
                    new SelectItem() {Text = "center", Value = "center"},
                    new SelectItem() {Text = "right", Value = "right"}
                };
            }
        }
    }
}
