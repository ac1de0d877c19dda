/*
 * Supplies the five scene transition choices, pairing readable labels with the stored values, such
 * as "push--from--right", and uses "scroll" as the default.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.ServiceLocation;

namespace TorveTro.Models.Properties.Selections
{
    public class TransitionTypeSelectionFactory : SelectionFactoryBase
    {
        public static string DefaultValue
        {
            // VisualWithTextSceneBlock.SetDefaultValues copies this value, so new scenes start on
            // the first option.
            get { return "scroll"; }
        }

        protected override object _defaultValue
        {
            get { return DefaultValue; }
        }

        protected override ISelectItem[] Selections
        {
            get
            {
                // Values are stored as typed, so if one is changed, scenes saved with the old
                // value no longer match any option.
                return new[]
                {
                    new SelectItem() {Text = "Scroll", Value = "scroll"},
                    new SelectItem() {Text = "Push from right", Value = "push--from--right"},
                    new SelectItem() {Text = "Push from left", Value = "push--from--left"},
                    new SelectItem() {Text = "Opacity", Value = "opacity"},
                    new SelectItem() {Text = "Zoom and reveal next", Value = "zoom-and-reveal-next"}
                };
            }
        }
    }
}
