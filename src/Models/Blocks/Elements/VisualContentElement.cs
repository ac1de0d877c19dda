/*
 * Defines an editable block for one visual item of a scene: its width on desktop and mobile, its
 * alignment and appearance, either text or an image as its body, and an ordered list of object
 * animations. Each property is language-specific and sits on the Content tab, and grouping headers
 * split the form into general, content and animation parts. Choice properties take their options
 * from selection factories. When a new block is created, SetDefaultValues fills most of those
 * choices from the factories' DefaultValue members.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EPiServer;
using EPiServer.Cms.Shell.UI.ObjectEditing.EditorDescriptors;
using EPiServer.DataAnnotations;
using EPiServer.Shell.ObjectEditing;
using TorveTro.Business.Attributes;
using TorveTro.Business.Attributes.VisibilityAttributes;
using TorveTro.Models.Properties;
using TorveTro.Models.Properties.Selections;
using EPiServer.Core;
using EPiServer.Web;

namespace TorveTro.Models.Blocks.Elements
{
    /// <summary>
    /// The fixed GUID ties stored blocks to this content type, so changing it registers a different
    /// type instead of renaming this one.
    /// </summary>
    [ContentType(
        DisplayName = "Animated Showcase Components - Visual Content",
        GUID = "F7D2C1FC-DCE6-4015-84E7-8B5F21B5FB58",
        Description = ""
        )]
    [ShowcaseContentTypeImg]
    public class VisualContentElement : BlockData, IShowcaseElement
    {
        /// <summary>
        /// Width holds an int picked from WidthSelectionFactory's options, and the grouping header
        /// opens the general settings part of the form.
        /// </summary>
        [GroupingHeader("General", "settings")]
        [CultureSpecific]
        [Display(
            Name = "Width",
            GroupName = Global.GroupNames.Content,
            Order = 10
            )]
        [SelectOne(SelectionFactoryType = typeof (WidthSelectionFactory))]
        public virtual int Width { get; set; }

        // Width (mobile)

        [CultureSpecific]
        [Display(
            Name = "Width (mobile)",
            GroupName = Global.GroupNames.Content,
            Order = 11
            )]
        [SelectOne(SelectionFactoryType = typeof(WidthSelectionFactory))]
        public virtual int WidthMobile { get; set; }

        /// <summary>
        /// SetDefaultValues does not fill this property, so it starts unset on a new block.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Element Alignment",
            GroupName = Global.GroupNames.Content,
            Order = 12
            )]
        [SelectOne(SelectionFactoryType = typeof (ElementHorizontalSelectionFactory))]
        public virtual string ElementAlignment { get; set; }

        /// <summary>
        /// SelectMany lets editors tick several appearance options, which are stored together in
        /// this one string.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Appearance",
            GroupName = Global.GroupNames.Content,
            Order = 13
            )]
        [SelectMany(SelectionFactoryType = typeof (AppearanceSelectionFactory))]
        public virtual string Appearance { get; set; }

        [GroupingHeader("Content", "content")]
        [CultureSpecific]
        [Display(
            Name = "Alignment",
            GroupName = Global.GroupNames.Content,
            Order = 20
            )]
        [SelectOne(SelectionFactoryType = typeof (HorizontalSelectionFactory))]
        public virtual string Alignment { get; set; }

        /// <summary>
        /// ShowPropertyWhenValueEquals links the value "text" to the Text property and the value
        /// "image" to both Image and ImageWithSensor.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Content Type",
            GroupName = Global.GroupNames.Content,
            Order = 30
            )]
        [SelectOne(SelectionFactoryType = typeof (VisualContentTypeSelectionFactory))]
        [ShowPropertyWhenValueEquals("Text", new object[] {"text"})]
        [ShowPropertyWhenValueEquals("Image", new object[] {"image"})]
        [ShowPropertyWhenValueEquals("ImageWithSensor", new object[] {"image"})]
        public virtual string ContentType { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Text",
            GroupName = Global.GroupNames.Content,
            Order = 40
            )]
        public virtual XhtmlString Text { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Image",
            GroupName = Global.GroupNames.Content,
            Order = 50
            )]
        [UIHint(UIHint.Image)]
        public virtual ContentReference Image { get; set; }

        /// <summary>
        /// This flag is tied to the "image" choice of ContentType by an attribute on that property.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Animate (mouse pointer position)",
            GroupName = Global.GroupNames.Content,
            Order = 60
            )]
        public virtual bool ImageWithSensor { get; set; }

        //animation
        [GroupingHeader("Animation", "animation")]
        [CultureSpecific]
        [Display(
            Name = "Animation Sequence",
            GroupName = Global.GroupNames.Content,
            Order = 70
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (CollectionEditorDescriptor<ObjectAnimation>))]
        public virtual IList<ObjectAnimation> CssAnimations { get; set; }

        /// <summary>
        /// Runs when a new block is created. The base defaults are applied first, and then the
        /// block's own values override them. Text, Image, ImageWithSensor, ElementAlignment and
        /// CssAnimations keep their initial values.
        /// </summary>
        public override void SetDefaultValues(EPiServer.DataAbstraction.ContentType contentType)
        {
            base.SetDefaultValues(contentType);

            Width = WidthSelectionFactory.DefaultValue;
            WidthMobile = WidthSelectionFactory.DefaultValue;
            Appearance = AppearanceSelectionFactory.DefaultValue;
            Alignment = HorizontalSelectionFactory.DefaultValue;
            ContentType = VisualContentTypeSelectionFactory.DefaultValue;
        }
    }
}
