/*
 * Describes one background filter or animation step as a plain object, edited inside a scene's
 * Filters/Animations list. It holds a type from BackgroundAnimationTypeSelectionFactory plus From
 * and To values, each validated to the range 0 to 5.
 */
using System.ComponentModel.DataAnnotations;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using TorveTro.Models.Properties.EditorDescriptors;
using TorveTro.Models.Properties.Selections;

namespace TorveTro.Models.Properties
{
    /// <summary>
    /// This is not content data, so its instances exist only inside the list property.
    /// </summary>
    public class BackgroundAnimation
    {
        [Display(
            Name = "Animation Type",
            Order = 10
            )]
        [SelectOne(SelectionFactoryType = typeof (BackgroundAnimationTypeSelectionFactory))]
        public string AnimationType { get; set; }

        [Display(
            Name = "From",
            Order = 20
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [Range(0, 5, ErrorMessage = "The value should be between 0 and 5")]
        public double From { get; set; }

        [Display(
            Name = "To",
            Order = 30
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [Range(0, 5, ErrorMessage = "The value should be between 0 and 5")]
        public double To { get; set; }
    }
}
