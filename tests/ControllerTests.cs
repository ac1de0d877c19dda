/*
 * Checks what the showcase page and preview controllers hand to their views, using two static
 * helpers that ModelTests and StoreTests also import. Save takes a type's default content from the
 * repository, lets the caller set values, and publishes it, so later lookups by content link find
 * it. The preview test chains a page, an asset folder owned by that page, and blocks saved into
 * the folder. It then resolves the preview controller from the service locator, which fills its
 * constructor arguments.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using EPiServer;
using EPiServer.Core;
using EPiServer.ServiceLocation;
using TorveTro.Controllers;
using TorveTro.Models.Blocks.Sections;
using TorveTro.Models.Pages;
using Xunit;

namespace TorveTro.Tests
{
    public class ControllerTests
    {
        internal static IContentRepository Repository => ServiceLocator.Current.GetInstance<IContentRepository>();

        /// <summary>
        /// values may be null, and then the default content is published unchanged.
        /// </summary>
        internal static T Save<T>(ContentReference parent, System.Action<T> values = null) where T : ContentData, new()
        {
            var content = Repository.GetDefault<T>(parent);
            values?.Invoke(content);
            Repository.Save(content, SaveAction.Publish);
            return content;
        }

        [Fact]
        public void PageControllerRendersThePageViewOfTheModule()
        {
            var page = new ShowcasePage();
            var result = (ViewResult)new ShowcasePageController().Index(page);

            Assert.Equal("~/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/Views/ShowcasePage/Index.cshtml", result.ViewName);
            Assert.Same(page, result.Model);
        }

        [Fact]
        public void PreviewWrapsTheSectionInItsOwningPage()
        {
            var page = Save<ShowcasePage>(null, p => { p.Font = "Lato"; p.Elements = new ContentArea(); });
            // The folder's ContentOwnerID is set to the page's ContentGuid; this is the only link
            // the test makes between the saved blocks and the page.
            var folder = Save<ContentAssetFolder>(null, f => f.ContentOwnerID = page.ContentGuid);
            var scene = Save<VisualWithTextSceneBlock>(folder.ContentLink);
            var other = Save<VisualWithTextSceneBlock>(folder.ContentLink);
            page.Elements.Items.Add(new ContentAreaItem { ContentLink = scene.ContentLink });
            page.Elements.Items.Add(new ContentAreaItem { ContentLink = other.ContentLink });

            var result = (ViewResult)ServiceLocator.Current.GetInstance<ShowcasePreviewController>().Index(scene);
            var model = (ShowcasePage)result.Model;

            Assert.Equal("~/modules/SolleRa.AnimatedShowcaseComponents/1.1.0/Views/ShowcasePreview/Index.cshtml", result.ViewName);
            // The model is a separate page that holds only the previewed block, while the saved
            // page still lists both items.
            Assert.NotSame(page, model);
            Assert.Equal("Lato", model.Font);
            Assert.Equal(new[] { scene.ContentLink }, model.Elements.Items.Select(i => i.ContentLink));
            Assert.Equal(2, page.Elements.Items.Count);
            Assert.Equal(new[] { "BackgroundType", "BackgroundColor", "ImageUrl", "ImageWithSensor", "ParallaxDirection", "ParallaxSpeed",
                "FiltersEnabled", "CssAnimations", "YoutubeId", "VideoUrl", "Theme", "FinishDelay", "Alignment", "Width", "Elements" },
                (List<string>)result.ViewData["FullRefreshProperties"]);
        }

        [Fact]
        public void PreviewOfASectionWithoutPageUsesTheDefaults()
        {
            var scene = Save<VisualWithTextSceneBlock>(null);

            // Created with new rather than through the locator, so the controller's parameterless
            // constructor is used here.
            var model = (ShowcasePage)((ViewResult)new ShowcasePreviewController().Index(scene)).Model;

            Assert.Equal("Roboto", model.Font);
            Assert.Equal(new object[] { "#fff", "#000", "#d5c420", "#222497", "#97403a" },
                new object[] { model.ColorLight, model.ColorDark, model.ColorPrimary, model.ColorSecondary, model.ColorTertiary });
            Assert.Equal(new[] { 3.5, 2.75, 2.25, 1.75, 1.5, 1.1, 1 }, new[] { model.H1, model.H2, model.H3, model.H4, model.H5, model.H6, model.P });
            Assert.True(model.ShowTimeline && model.ShowPlayButtons);
            Assert.Equal(new[] { scene.ContentLink }, model.Elements.Items.Select(i => i.ContentLink));
        }
    }
}
