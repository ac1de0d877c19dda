/*
 * Checks the defaults, editor options and editor metadata that the showcase content types and
 * their helper classes produce. New content comes from the shared repository helper. Selection
 * factories and editor descriptors are run against fresh metadata objects. Attribute behaviour is
 * checked by reading the attributes off the model properties by reflection and invoking them
 * directly.
 */
using System;
using System.Linq;
using System.Reflection;
using EPiServer.Cms.Shell.UI.ObjectEditing;
using EPiServer.Core;
using EPiServer.DataAnnotations;
using EPiServer.Framework.Blobs;
using EPiServer.Shell.ObjectEditing;
using TorveTro.Business.Attributes;
using TorveTro.Models.Blocks.Elements;
using TorveTro.Models.Blocks.Sections;
using TorveTro.Models.Media;
using TorveTro.Models.Pages;
using TorveTro.Models.Properties.EditorDescriptors;
using TorveTro.Models.Properties.Selections;
using Xunit;
using static TorveTro.Tests.ControllerTests;

namespace TorveTro.Tests
{
    public class ModelTests
    {
        [Fact]
        public void NewContentStartsOnTheDefaults()
        {
            // Nothing is saved here, so these values are only what each type sets on creation.
            var page = Repository.GetDefault<ShowcasePage>(null);
            var scene = Repository.GetDefault<VisualWithTextSceneBlock>(null);
            var element = Repository.GetDefault<VisualContentElement>(null);

            Assert.Equal(("Roboto", "#fff", "#000", 3.5, 1.0, true, true),
                (page.Font, page.ColorLight, page.ColorDark, page.H1, page.P, page.ShowTimeline, page.ShowPlayButtons));
            Assert.Equal(("theme--dark", "scroll", "center", "content-width", "image", "disabled", 1.5),
                (scene.Theme, scene.TransitionType, scene.Alignment, scene.Width, scene.BackgroundType, scene.ParallaxDirection, scene.FinishDelay));
            // ElementAlignment starts as null, not the empty string that
            // ElementHorizontalSelectionFactory writes as its initial value.
            Assert.Equal((12, 12, "desktop,tablet,mobile", "center", "text", null),
                (element.Width, element.WidthMobile, element.Appearance, element.Alignment, element.ContentType, element.ElementAlignment));
        }

        [Fact]
        public void SelectionFactoriesListTheirOptionsAndSetTheInitialValue()
        {
            // Each row gives a factory, the InitialValue it must write into the metadata, and its
            // option values in order; WidthSelectionFactory is the only one with int values.
            var expected = new (ISelectionFactory factory, object initial, object[] values)[]
            {
                (new AppearanceSelectionFactory(), "desktop,tablet,mobile", new object[] { "desktop", "tablet", "mobile" }),
                (new BackgroundAnimationTypeSelectionFactory(), "zoom--in", new object[] { "zoom--in", "fade--in", "saturate", "blur", "contrast", "brightness" }),
                (new BackgroundTypeSelectionFactory(), "image", new object[] { "image", "image--with--parallax", "youtube--video", "html--video", "solid--color" }),
                (new ElementHorizontalSelectionFactory(), "", new object[] { "", "left", "center", "right" }),
                (new HorizontalSelectionFactory(), "center", new object[] { "center", "left", "right" }),
                (new ObjectAnimationTypeSelectionFactory(), "move--from--bottom", new object[] { "move--from--bottom", "move--from--top", "move--from--right",
                    "move--from--left", "fade--in", "fade--out", "zoom--from--empty", "zoom--from--half" }),
                (new ParallaxDirectionSelectionFactory(), "disabled", new object[] { "disabled", "move--down", "move--top", "move--right", "move--left" }),
                (new SceneWidthSelectionFactory(), "content-width", new object[] { "content-width", "full-width" }),
                (new ThemeSelectionFactory(), "theme--dark", new object[] { "theme--dark", "theme--light" }),
                (new TransitionTypeSelectionFactory(), "scroll", new object[] { "scroll", "push--from--right", "push--from--left", "opacity", "zoom-and-reveal-next" }),
                (new VerticalSelectionFactory(), "center", new object[] { "top", "center", "bottom" }),
                (new VisualContentTypeSelectionFactory(), "text", new object[] { "text", "image" }),
                (new WidthSelectionFactory(), 12, new object[] { 12, 9, 8, 6, 4, 3 }),
            };
            foreach (var (factory, initial, values) in expected)
            {
                // A fresh metadata object per factory, so each InitialValue check sees only what
                // that factory wrote.
                var metadata = new ExtendedMetadata(null, typeof(string), "Property");
                // The comparison is ordered, so reordering a factory's options fails the test; for
                // VerticalSelectionFactory the initial center is the second option, not the first.
                Assert.Equal(values, factory.GetSelections(metadata).Select(s => s.Value));
                Assert.Equal(initial, metadata.InitialValue);
            }
            // ThemeSelectionFactory must list its options even when given no metadata at all.
            Assert.NotEmpty(new ThemeSelectionFactory().GetSelections(null));
        }

        [Fact]
        public void EditorDescriptorsSetTheClientEditorAndItsConfiguration()
        {
            var slider = Metadata<VisualWithTextSceneBlock>("FinishDelay");
            new AnimationSliderEditorDescriptor().ModifyMetadata(slider, Enumerable.Empty<Attribute>());
            Assert.Equal("showcase-editor/Scripts/AnimationSlider", slider.ClientEditingClass);
            Assert.Equal(0, slider.InitialValue);
            // The slider runs from 0 to 5 in steps of 0.1, which gives the 51 discrete values: (5
            // − 0) / 0.1 + 1 = 51. Its InitialValue of 0 is separate from the 1.5 that new scenes
            // start on.
            Assert.Equal(new object[] { 0, 5, 51, 0.1 }, new[] { "minimum", "maximum", "discreteValues", "pageIncrement" }.Select(k => slider.EditorConfiguration[k]));

            var color = Metadata<VisualWithTextSceneBlock>("BackgroundColor");
            new ColorPickerEditorDescriptor().ModifyMetadata(color, Enumerable.Empty<Attribute>());
            Assert.Equal(("showcase-editor/ColorPicker/ColorPicker", "#fff"), (color.ClientEditingClass, color.InitialValue));

            var area = Metadata<VisualWithTextSceneBlock>("Elements");
            new ShowcaseContentAreaEditorDescriptor().ModifyMetadata(area, Enumerable.Empty<Attribute>());
            Assert.Equal("showcase-editor/ContentEditing/CustomContentAreaEditor", area.ClientEditingClass);
            // The area descriptor also sets an overlay layout, read from OverlayConfiguration
            // rather than EditorConfiguration.
            Assert.Equal("horizontal", area.OverlayConfiguration["layout"]);
        }

        [Fact]
        public void CategoryIsHiddenOnlyOnShowcaseTypes()
        {
            // PageData is the control case: the standard category property stays editable only
            // there, and is hidden on the three showcase types.
            foreach (IContentData owner in new IContentData[] { new ShowcasePage(), new VisualWithTextSceneBlock(), new VisualContentElement(), new PageData() })
            {
                var category = new ContentDataMetadata(owner, typeof(CategoryList), "icategorizable_category");
                // A CategoryList property under another name stays visible on every owner, so the
                // descriptor decides by the property name icategorizable_category, not by its
                // type.
                var other = new ContentDataMetadata(owner, typeof(CategoryList), "OtherCategories");
                new HideCategoryEditorDescriptor().ModifyMetadata(category, Enumerable.Empty<Attribute>());
                new HideCategoryEditorDescriptor().ModifyMetadata(other, Enumerable.Empty<Attribute>());
                Assert.Equal(owner.GetType() == typeof(PageData), category.ShowForEdit);
                Assert.True(other.ShowForEdit);
            }
        }

        [Fact]
        public void GroupingHeaderAndThumbnailPointIntoTheModule()
        {
            var font = Metadata<ShowcasePage>("Font");
            // OnMetadataCreated is called by hand so the attribute writes its groupingHeader entry
            // into AdditionalValues.
            typeof(ShowcasePage).GetProperty("Font").GetCustomAttribute<GroupingHeaderAttribute>().OnMetadataCreated(font);
            var general = Metadata<VisualContentElement>("Width");
            typeof(VisualContentElement).GetProperty("Width").GetCustomAttribute<GroupingHeaderAttribute>().OnMetadataCreated(general);

            // Serialized to JSON to compare title and icon in one check; Font has no icon, so it
            // serializes as null.
            Assert.Equal("{\"title\":\"Font\",\"icon\":null}", Json(font.AdditionalValues["groupingHeader"]));
            Assert.Equal("{\"title\":\"General\",\"icon\":\"settings\"}", Json(general.AdditionalValues["groupingHeader"]));
            Assert.Equal("/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/ClientResources/Images/ShowcaseContentType.png",
                typeof(VisualContentElement).GetCustomAttribute<ImageUrlAttribute>().Path);
        }

        [Fact]
        public void ImageThumbnailIsTheImageItself()
        {
            var image = new ShowcaseImageFile { BinaryData = new Blob(new byte[] { 1, 2 }) };
            // Assert.Same checks that the thumbnail is the same Blob object, not a copy.
            Assert.Same(image.BinaryData, image.Thumbnail);
        }

        [Fact]
        public void ModulePathsNameTheModuleAndItsVersion()
        {
            // The unsafe variant gives a root-relative path starting with /modules, and
            // GetModuleRelativeResourcePath gives the app-relative ~ form of the same path.
            Assert.Equal("/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/ClientResources/x.js", Global.UnsafeModuleRelativeResourcePath("ClientResources/x.js"));
            Assert.Equal("~/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/ClientResources/x.js", Global.GetModuleRelativeResourcePath("ClientResources/x.js"));
        }

        private static ExtendedMetadata Metadata<T>(string property) where T : IContentData, new() =>
            new ContentDataMetadata(new T(), typeof(T).GetProperty(property).PropertyType, property);

        /// <summary>
        /// JavaScriptSerializer writes compact JSON without whitespace, matching the literals
        /// compared above.
        /// </summary>
        private static string Json(object value) => new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(value);
    }
}
