/*
 * Defines the showcase page type. It has switches for showing a timeline and play controls, a
 * Scenes content area that accepts ISection blocks, and page-wide styling. The styling covers a
 * font name, five colors, sizes for headings h1 to h6 and for paragraphs, and free CSS. Tabs come
 * from Global.GroupNames: the scene settings go under Content, the styling under General and the
 * CSS under Custom CSS. When the page is created, SetDefaultValues fills every property except
 * Scenes and the custom CSS.
 */
using System.ComponentModel.DataAnnotations;
using System.Web;
using System.Web.UI.WebControls;
using TorveTro.Business.Attributes;
using TorveTro.Models.Blocks;
using TorveTro.Models.Properties;
using TorveTro.Models.Properties.EditorDescriptors;
using TorveTro.Models.Properties.Selections;
using EPiServer.Core;
using EPiServer.DataAnnotations;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using EPiServer.Web;

namespace TorveTro.Models.Pages
{
    /// <summary>
    /// The GUID ties stored pages to this type, and unlike the block types the display name carries
    /// no prefix.
    /// </summary>
    [ContentType(DisplayName = "Animated Showcase Page", GUID = "e83d2c02-cf74-4d34-99c2-d277a0915bf3", Description = "")]
    [ShowcaseContentTypeImg]
    public class ShowcasePage : PageData
    {
        [CultureSpecific]
        [Display(
            Name = "Display timeline",
            GroupName = Global.GroupNames.Content,
            Order = 1)]
        public virtual bool ShowTimeline { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Display controls",
            GroupName = Global.GroupNames.Content,
            Order = 2)]
        public virtual bool ShowPlayButtons { get; set; }

        /// <summary>
        /// AllowedTypes ISection admits any block that implements that interface, such as
        /// VisualWithTextSceneBlock, and the editor descriptor sets how the area is edited.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Scenes",
            GroupName = Global.GroupNames.Content,
            Order = 3)]
        [AllowedTypes(typeof(ISection))]
        [EditorDescriptor(EditorDescriptorType = typeof(ShowcaseContentAreaEditorDescriptor))]
        public virtual ContentArea Elements { get; set; }

        /// <summary>
        /// Holds a font family name as free text.
        /// </summary>
        [GroupingHeader("Font")]
        [CultureSpecific]
        [Display(
            Name = "Font",
            GroupName = Global.GroupNames.General,
            Order = 10)]
        public virtual string Font { get; set; }

        //color
        [GroupingHeader("Colors")]
        [CultureSpecific]
        [Display(
            Name = "Light",
            GroupName = Global.GroupNames.General,
            Order = 20)]
        [EditorDescriptor(EditorDescriptorType = typeof(ColorPickerEditorDescriptor))]
        public virtual string ColorLight { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Dark",
            GroupName = Global.GroupNames.General,
            Order = 30)]
        [EditorDescriptor(EditorDescriptorType = typeof(ColorPickerEditorDescriptor))]
        public virtual string ColorDark { get; set; }

        /// <summary>
        /// ScaffoldColumn(false) keeps this color and the next two out of the editing form, so they
        /// hold the values from SetDefaultValues unless something outside the form changes them.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "Primary",
            GroupName = Global.GroupNames.General,
            Order = 40)]
        [EditorDescriptor(EditorDescriptorType = typeof(ColorPickerEditorDescriptor))]
        [ScaffoldColumn(false)]
        public virtual string ColorPrimary { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Secondary",
            GroupName = Global.GroupNames.General,
            Order = 50)]
        [EditorDescriptor(EditorDescriptorType = typeof(ColorPickerEditorDescriptor))]
        [ScaffoldColumn(false)]
        public virtual string ColorSecondary { get; set; }

        [CultureSpecific]
        [Display(
            Name = "Tertiary",
            GroupName = Global.GroupNames.General,
            Order = 60)]
        [EditorDescriptor(EditorDescriptorType = typeof(ColorPickerEditorDescriptor))]
        [ScaffoldColumn(false)]
        public virtual string ColorTertiary { get; set; }

        //typography
        [GroupingHeader("Typography")]
        [CultureSpecific]
        [Display(
            Name = "h1",
            GroupName = Global.GroupNames.General,
            Order = 70)]
        public virtual double H1 { get; set; }

        /// <summary>
        /// H1 to H6 and P hold plain numbers with no unit in the model.
        /// </summary>
        [CultureSpecific]
        [Display(
            Name = "h2",
            GroupName = Global.GroupNames.General,
            Order = 80)]
        public virtual double H2 { get; set; }

        [CultureSpecific]
        [Display(
            Name = "h3",
            GroupName = Global.GroupNames.General,
            Order = 90)]
        public virtual double H3 { get; set; }

        [CultureSpecific]
        [Display(
            Name = "h4",
            GroupName = Global.GroupNames.General,
            Order = 100)]
        public virtual double H4 { get; set; }

        [CultureSpecific]
        [Display(
            Name = "h5",
            GroupName = Global.GroupNames.General,
            Order = 110)]
        public virtual double H5 { get; set; }

        [CultureSpecific]
        [Display(
            Name = "h6",
            GroupName = Global.GroupNames.General,
            Order = 120)]
        public virtual double H6 { get; set; }

        [CultureSpecific]
        [Display(
            Name = "p",
            GroupName = Global.GroupNames.General,
            Order = 130)]
        public virtual double P { get; set; }

        //custom styles
        [CultureSpecific]
        [Display(
            Name = "Custom styles (CSS)",
            GroupName = Global.GroupNames.CustomCss,
            Order = 140)]
        [UIHint(UIHint.Textarea)]
        public virtual string CustomCss { get; set; }

        /// <summary>
        /// Runs when the page is created, after the base defaults. Both display switches are turned
        /// on, and the font and all five colors are set. The sizes step down 3.5, 2.75, 2.25, 1.75,
        /// 1.5 and 1.1 for h1 to h6, then 1 for p. Scenes and CustomCss stay unset.
        /// </summary>
        public override void SetDefaultValues(EPiServer.DataAbstraction.ContentType contentType)
        {
            base.SetDefaultValues(contentType);
            ShowTimeline = true;
            ShowPlayButtons = true;

            Font = "Roboto";

            // Colors are stored as CSS hex strings, and "#fff" and "#000" are the three-digit
            // short forms.
            ColorLight = "#fff";
            ColorDark = "#000";
            ColorPrimary = "#d5c420";
            ColorSecondary = "#222497";
            ColorTertiary = "#97403a";

            H1 = 3.5;
            H2 = 2.75;
            H3 = 2.25;
            H4 = 1.75;
            H5 = 1.5;
            H6 = 1.1;
            P = 1;
        }
    }
}
