/*
 * Checks which editor fields and tabs HiddenPropertiesLayoutStore reports as hidden for a saved
 * scene or element as its values change. Hidden resolves the store from the service locator and
 * asks it for the content by link. It then reads a named list property off the returned RestResult
 * data by reflection, sorted by name so the store's own order does not matter.
 */
using System.Collections;
using System.Linq;
using EPiServer.Core;
using EPiServer.ServiceLocation;
using EPiServer.Shell.Services.Rest;
using TorveTro.Business;
using TorveTro.Models.Blocks.Elements;
using TorveTro.Models.Blocks.Sections;
using Xunit;
using static TorveTro.Tests.ControllerTests;

namespace TorveTro.Tests
{
    public class StoreTests
    {
        private static string[] Hidden(IContent content, string list = "hiddenProperties")
        {
            var store = ServiceLocator.Current.GetInstance<HiddenPropertiesLayoutStore>();
            var data = ((RestResult)store.Get(content.ContentLink)).Data;
            return ((IEnumerable)data.GetType().GetProperty(list).GetValue(data)).Cast<string>().OrderBy(n => n).ToArray();
        }

        [Fact]
        public void StoreHidesTheSceneFieldsThatItsValuesRuleOut()
        {
            var scene = Save<VisualWithTextSceneBlock>(null);
            Assert.Empty(Hidden(scene, "hiddenTabs"));
            Assert.Equal(new[] { "CssAnimations", "ParallaxDirection", "ParallaxSpeed", "VideoUrl", "YoutubeId" }, Hidden(scene));

            // The scene is changed in place and not saved again; each later check relies on the
            // store seeing these in-memory changes.
            scene.FiltersEnabled = true;
            Assert.Equal(new[] { "ParallaxDirection", "ParallaxSpeed", "VideoUrl", "YoutubeId" }, Hidden(scene));

            scene.BackgroundType = "image--with--parallax";
            Assert.Equal(new[] { "ImageWithSensor", "ParallaxSpeed", "VideoUrl", "YoutubeId" }, Hidden(scene));

            scene.ParallaxDirection = "move--down";
            Assert.Equal(new[] { "ImageWithSensor", "VideoUrl", "YoutubeId" }, Hidden(scene));

            scene.BackgroundType = "youtube--video";
            // A YouTube background hides the image, filter and parallax fields but leaves
            // YoutubeId visible.
            Assert.Equal(new[] { "CssAnimations", "FiltersEnabled", "ImageUrl", "ImageWithSensor", "ParallaxDirection", "ParallaxSpeed", "VideoUrl" }, Hidden(scene));
        }

        [Fact]
        public void StoreHidesTheElementFieldsOfTheOtherContentType()
        {
            var element = Save<VisualContentElement>(null);
            Assert.Equal(new[] { "Image", "ImageWithSensor" }, Hidden(element));

            element.ContentType = "image";
            Assert.Equal(new[] { "Text" }, Hidden(element));
        }

        [Fact]
        public void StoreThrowsForAnUnknownId()
        {
            var store = ServiceLocator.Current.GetInstance<HiddenPropertiesLayoutStore>();
            // For a link with no content, the store lets ContentNotFoundException through rather
            // than returning empty lists.
            Assert.Throws<ContentNotFoundException>(() => store.Get(new ContentReference(int.MaxValue)));
        }
    }
}
