/*
 * Builds the example's content once at start-up through the content repository. Initialize creates
 * the page first, then an asset folder tied to the page by its ContentGuid. The image, every
 * element and every scene go into that folder. Create is the one path for every item: take a
 * default instance under a parent, set its values, then publish it. Scene saves a scene holding
 * the elements passed to it and appends that scene to the page's Elements area. Text and Step
 * build the elements and their animation steps.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Hosting;
using EPiServer;
using EPiServer.Core;
using EPiServer.Framework;
using EPiServer.Framework.Blobs;
using EPiServer.Framework.Initialization;
using EPiServer.ServiceLocation;
using TorveTro.Models.Blocks.Elements;
using TorveTro.Models.Blocks.Sections;
using TorveTro.Models.Media;
using TorveTro.Models.Pages;
using TorveTro.Models.Properties;

namespace ShowcaseExample
{
    /// <summary>
    /// The example's content, created as the host creates content: page 1 with scenes 6, 9 and 11 in its asset
    /// folder (2), image 3, and scene 12, which has no page.
    /// </summary>
    [InitializableModule]
    public class SampleContent : IInitializableModule
    {
        private readonly IContentRepository _repository = ServiceLocator.Current.GetInstance<IContentRepository>();

        public void Initialize(InitializationEngine context)
        {
            // Created first, with no parent and an empty area, because the folder needs the page's
            // ContentLink and ContentGuid and each Scene call appends to Elements.
            var page = Create<ShowcasePage>(null, p => { p.Name = "Showcase"; p.Elements = new ContentArea(); });
            // Every later item is created under this folder's ContentLink.
            var folder = Create<ContentAssetFolder>(page.ContentLink, f => f.ContentOwnerID = page.ContentGuid);
            var image = Create<ShowcaseImageFile>(folder.ContentLink, i =>
            {
                i.Name = "showcase.png";
                // A missing file makes ReadAllBytes throw out of Initialize, so no scene is
                // created.
                i.BinaryData = new Blob(File.ReadAllBytes(HostingEnvironment.MapPath("~/App_Data/showcase.png")));
            });

            // Width 8, mobile width 12. Both steps have delay 0 and duration 1, so they start
            // together.
            var title = Text(folder, "<h1>Animated showcase</h1><p>Scenes and elements that move.</p>", 8, 12,
                Step("move--from--bottom", 0, 1), Step("fade--in", 0, 1));
            var picture = Create<VisualContentElement>(folder.ContentLink, e =>
            {
                e.ContentType = "image";
                e.Image = image.ContentLink;
                e.ImageWithSensor = true;
                e.Width = 4;
                e.Appearance = "desktop,tablet";
                e.CssAnimations = new List<ObjectAnimation> { Step("zoom--from--half", 0.5, 1) };
            });
            // The elements are saved before the scene because Scene reads their ContentLinks.
            // Scenes sit in the page's area in call order.
            Scene(page, folder, s =>
            {
                s.ImageUrl = image.ContentLink;
                s.ImageWithSensor = true;
                s.FiltersEnabled = true;
                // Filter takes a start and an end value; for example, zoom--in runs from 1 to 1.2.
                s.CssAnimations = new List<BackgroundAnimation> { Filter("zoom--in", 1, 1.2), Filter("saturate", 0, 1) };
                s.Theme = "theme--light";
                s.TransitionType = "push--from--right";
            }, title, picture);

            var left = Text(folder, "<h2>Solid colour</h2><p>Dark text, pushed in from the right.</p>", 6, 12, Step("move--from--left", 0, 1));
            // The fade step starts at delay 2, after the first step has run from 0.5 to 0.5 + 1 =
            // 1.5.
            var right = Text(folder, "<p>Then the next scene fades in.</p>", 6, 12, Step("move--from--right", 0.5, 1), Step("fade--out", 2, 1));
            Scene(page, folder, s =>
            {
                s.BackgroundType = "solid--color";
                s.BackgroundColor = "#f4e9c1";
                s.TransitionType = "opacity";
                s.Alignment = "top";
            }, left, right);

            var last = Text(folder, "<h2>Parallax</h2><p>The last scene stays.</p>", 9, 12, Step("zoom--from--empty", 0, 1.5));
            Scene(page, folder, s =>
            {
                s.BackgroundType = "image--with--parallax";
                s.ImageUrl = image.ContentLink;
                s.ParallaxDirection = "move--down";
                s.ParallaxSpeed = 0.3;
                s.Width = "full-width";
                s.Theme = "theme--light";
                s.Alignment = "bottom";
            }, last);

            // Its parent is null and it is added to no area, so only its own id reaches it.
            Create<VisualWithTextSceneBlock>(null, s => s.Name = "Scene without a page");
        }

        /// <summary>
        /// values runs before Save, so an item has no ContentLink inside values. Anything that
        /// needs this item's link, such as a child's parent, must be created after Create returns.
        /// </summary>
        private T Create<T>(ContentReference parent, System.Action<T> values) where T : ContentData, new()
        {
            var content = _repository.GetDefault<T>(parent);
            values(content);
            _repository.Save(content, SaveAction.Publish);
            return content;
        }

        /// <summary>
        /// The elements are added before values runs, so values can still replace Elements. The
        /// scene is appended to the page only after it is saved.
        /// </summary>
        private void Scene(ShowcasePage page, IContent folder, System.Action<VisualWithTextSceneBlock> values, params IContent[] elements)
        {
            var scene = Create<VisualWithTextSceneBlock>(folder.ContentLink, s =>
            {
                s.Elements = new ContentArea();
                foreach (var element in elements)
                    s.Elements.Items.Add(new ContentAreaItem { ContentLink = element.ContentLink });
                values(s);
            });
            page.Elements.Items.Add(new ContentAreaItem { ContentLink = scene.ContentLink });
        }

        private VisualContentElement Text(IContent folder, string html, int width, int widthMobile, params ObjectAnimation[] steps) =>
            Create<VisualContentElement>(folder.ContentLink, e =>
            {
                e.Text = new XhtmlString(html);
                e.Width = width;
                e.WidthMobile = widthMobile;
                // The params array is copied into a new list.
                e.CssAnimations = new List<ObjectAnimation>(steps);
            });

        private static ObjectAnimation Step(string type, double delay, double duration) =>
            new ObjectAnimation { AnimationType = type, Delay = delay, Duration = duration };

        private static BackgroundAnimation Filter(string type, double from, double to) =>
            new BackgroundAnimation { AnimationType = type, From = from, To = to };
    }
}
