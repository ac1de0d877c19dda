/*
 * Describes one animation step of a visual content element, edited as a row of its Animation
 * Sequence list. It holds a type from ObjectAnimationTypeSelectionFactory, a delay and a duration,
 * and the last two are validated to the range 0 to 5.
 */
using System.ComponentModel.DataAnnotations;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using TorveTro.Models.Properties.EditorDescriptors;
using TorveTro.Models.Properties.Selections;

namespace TorveTro.Models.Properties
{
    public class ObjectAnimation
    {
        [Display(
            Name = "Animation Type",
            Order = 10
            )]
        [SelectOne(SelectionFactoryType = typeof (ObjectAnimationTypeSelectionFactory))]
        public string AnimationType { get; set; }

        /// <summary>
        /// Delay and Duration use the shared slider editor without any extra client configuration
        /// here.
        /// </summary>
        [Display(
            Name = "Delay",
            Order = 20
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [Range(0, 5, ErrorMessage = "The value should be between 0 and 5")]
        public double Delay { get; set; }

        [Display(
            Name = "Duration",
            Order = 30
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [Range(0, 5, ErrorMessage = "The value should be between 0 and 5")]
        public double Duration { get; set; }
    }
}
