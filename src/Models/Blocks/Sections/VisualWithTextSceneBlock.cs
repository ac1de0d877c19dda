/*
 * Defines a scene block that implements ISection, the type that ShowcasePage accepts in its Scenes
 * area. A scene has a theme, a finish delay and a transition to the next scene, a vertical
 * alignment and width, and a content area that holds visual content elements. The Background tab
 * holds settings for several kinds of background side by side: image, parallax image, YouTube
 * video and HTML video. Attributes on BackgroundType link each of its values to the properties
 * that kind uses. Option lists come from selection factories, and SetDefaultValues fills the
 * choices when a new scene is created.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using EPiServer;
using EPiServer.Cms.Shell.UI.ObjectEditing.EditorDescriptors;
using EPiServer.DataAnnotations;
using EPiServer.Shell.ObjectEditing;
using TorveTro.Business.Attributes;
using TorveTro.Business.Attributes.VisibilityAttributes;
using TorveTro.Models.Blocks.Elements;
using TorveTro.Models.Properties;
using TorveTro.Models.Properties.EditorDescriptors;
using TorveTro.Models.Properties.Selections;
using EPiServer.Core;
using EPiServer.Web;

namespace TorveTro.Models.Blocks.Sections
{
    [ContentType(
        DisplayName = "Animated Showcase Components - Visual With Text Scene",
        GUID = "404788df-a4ed-46c7-bccb-4967d38411bf",
        Description = ""
        )]
    [ShowcaseContentTypeImg]
    public class VisualWithTextSceneBlock : BlockData, ISection
    {
        [GroupingHeader("General", "settings")]
        [CultureSpecific]
        [Display(
            Name = "Theme",
            GroupName = Global.GroupNames.Content,
            Order = 10
            )]
        [SelectOne(SelectionFactoryType = typeof (ThemeSelectionFactory))]
        public virtual string Theme { get; set; }

        /// <summary>
        /// The slider runs from 0 to 5 with 51 discrete values, so each step is (5 - 0) / (51 - 1)
        /// = 0.1. The Range attribute also rejects values outside 0 to 5 in validation, whatever
        /// the slider allows.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Finish Delay",
            GroupName = Global.GroupNames.Content,
            Order = 20
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [ClientEditor(EditorConfiguration = "{'minimum': 0, 'maximum': 5, 'discreteValues': 51, 'pageIncrement': 0.1, 'width': '600px'}")]
        [Range(0, 5, ErrorMessage = "The value should be between 0 and 5")]
        public virtual double FinishDelay { get; set; }

        /// <summary>
        /// Stores one of TransitionTypeSelectionFactory's values, such as "scroll" or
        /// "push--from--left".
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Transition (next Scene)",
            GroupName = Global.GroupNames.Content,
            Order = 25
            )]
        [SelectOne(SelectionFactoryType = typeof (TransitionTypeSelectionFactory))]
        public virtual string TransitionType { get; set; }

        //content
        [GroupingHeader("Content", "content")]
        [CultureSpecific]
        [Display(
            Name = "Alignment",
            GroupName = Global.GroupNames.Content,
            Order = 30
            )]
        [SelectOne(SelectionFactoryType = typeof (VerticalSelectionFactory))]
        public virtual string Alignment { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Width",
            GroupName = Global.GroupNames.Content,
            Order = 40
            )]
        [SelectOne(SelectionFactoryType = typeof (SceneWidthSelectionFactory))]
        public virtual string Width { get; set; }

        /// <summary>
        /// AllowedTypes limits this area to VisualContentElement items, and the UIHint string
        /// selects the editor registered under "ShowcaseContentArea".
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Scene Content",
            GroupName = Global.GroupNames.Content,
            Order = 50
            )]
        [UIHint("ShowcaseContentArea")]
        [AllowedTypes(typeof (VisualContentElement))]
        public virtual ContentArea Elements { get; set; }

        //background
        [GroupingHeader("Background Settings", "settings")]
        [CultureSpecific]
        [Display(
            Name = "Type",
            GroupName = Global.GroupNames.Background,
            Order = 60
            )]
        [SelectOne(SelectionFactoryType = typeof (BackgroundTypeSelectionFactory))]
        [ShowPropertyWhenValueEquals("ImageUrl", new object[] {"image", "image--with--parallax"})]
        [ShowPropertyWhenValueEquals("ImageWithSensor", new object[] {"image"})]
        [ShowPropertyWhenValueEquals("ParallaxDirection", new object[] {"image--with--parallax"})]
        [ShowPropertyWhenValueEquals("ParallaxSpeed", new object[] {"image--with--parallax"})]
        [ShowPropertyWhenValueEquals("FiltersEnabled", new object[] {"image", "image--with--parallax"})]
        [ShowPropertyWhenValueEquals("CssAnimations", new object[] {"image", "image--with--parallax"})]
        [ShowPropertyWhenValueEquals("YoutubeId", new object[] {"youtube--video"})]
        [ShowPropertyWhenValueEquals("VideoUrl", new object[] {"html--video"})]
        public virtual string BackgroundType { get; set; }

        /// <summary>
        /// No BackgroundType attribute names BackgroundColor, unlike the properties below. The
        /// value "image" links ImageUrl, ImageWithSensor, FiltersEnabled and CssAnimations. The
        /// value "image--with--parallax" links the same properties except ImageWithSensor, plus
        /// ParallaxDirection and ParallaxSpeed. The value "youtube--video" links YoutubeId, and
        /// "html--video" links VideoUrl.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Background Color",
            GroupName = Global.GroupNames.Background,
            Order = 70
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (ColorPickerEditorDescriptor))]
        public virtual string BackgroundColor { get; set; }

        /// <summary>
        /// Holds a content reference chosen through the image picker, not a URL string.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Image URL",
            GroupName = Global.GroupNames.Background,
            Order = 80
            )]
        [UIHint(UIHint.Image)]
        public virtual ContentReference ImageUrl { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Animate (mouse pointer position)",
            GroupName = Global.GroupNames.Background,
            Order = 90
            )]
        public virtual bool ImageWithSensor { get; set; }

        /// <summary>
        /// HidePropertyWhenValueEquals links a "disabled" direction to ParallaxSpeed, the reverse
        /// of the show links on BackgroundType.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Parallax Direction",
            GroupName = Global.GroupNames.Background,
            Order = 100
            )]
        [SelectOne(SelectionFactoryType = typeof (ParallaxDirectionSelectionFactory))]
        [HidePropertyWhenValueEquals("ParallaxSpeed", new object[] {"disabled"})]
        public virtual string ParallaxDirection { get; set; }

        /// <summary>
        /// The slider spans 0 to 0.5 in 6 values, which gives steps of 0.5 / 5 = 0.1, and Range
        /// enforces the same bounds.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Parallax Speed",
            GroupName = Global.GroupNames.Background,
            Order = 110
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (AnimationSliderEditorDescriptor))]
        [ClientEditor(EditorConfiguration = "{'minimum': 0, 'maximum': 0.5, 'discreteValues': 6, 'pageIncrement': 0.1, 'width': '600px'}")]
        [Range(0, 0.5, ErrorMessage = "The value should be between 0 and 0.5")]
        public virtual double ParallaxSpeed { get; set; }

        /// <summary>
        /// CssAnimations is linked both to this flag being true and to the two image background
        /// types, so two conditions name the same property.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Enable Image Filters",
            GroupName = Global.GroupNames.Background,
            Order = 115
            )]
        [ShowPropertyWhenValueEquals("CssAnimations", new object[] {true})]
        public virtual bool FiltersEnabled { get; set; }

        /// <summary>
        /// Each BackgroundAnimation in the list is edited as a row through the collection editor.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Filters/Animations",
            GroupName = Global.GroupNames.Background,
            Order = 120
            )]
        [EditorDescriptor(EditorDescriptorType = typeof (CollectionEditorDescriptor<BackgroundAnimation>))]
        public virtual IList<BackgroundAnimation> CssAnimations { get; set; }

        /// <summary>
        /// Stores only the video ID as it is typed, not a full link.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Youtube video ID",
            GroupName = Global.GroupNames.Background,
            Order = 130
            )]
        public virtual string YoutubeId { get; set; }

        /// <summary>
        /// A content reference picked from media, unlike the YouTube ID string above.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Video",
            GroupName = Global.GroupNames.Background,
            Order = 140
            )]
        [UIHint(UIHint.Video)]
        public virtual ContentReference VideoUrl { get; set; }

        /// <summary>
        /// Runs when a new scene block is created, after the base defaults. FinishDelay is set
        /// directly to 1.5, which lies inside its 0 to 5 range. ParallaxSpeed is not set and starts
        /// at 0, and FiltersEnabled and ImageWithSensor start false.
        /// </summary>
        public override void SetDefaultValues(EPiServer.DataAbstraction.ContentType contentType)
        {
            base.SetDefaultValues(contentType);

            Theme = ThemeSelectionFactory.DefaultValue;
            TransitionType = TransitionTypeSelectionFactory.DefaultValue;
            Alignment = VerticalSelectionFactory.DefaultValue;
            Width = SceneWidthSelectionFactory.DefaultValue;
            BackgroundType = BackgroundTypeSelectionFactory.DefaultValue;
            ParallaxDirection = ParallaxDirectionSelectionFactory.DefaultValue;
            FinishDelay = 1.5;
        }
    }
}
