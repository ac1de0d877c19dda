/*
 * Renders the preview and on-page-edit view for a section block by wrapping the block in a
 * ShowcasePage model, so it is drawn inside a page layout. Index first registers full-refresh edit
 * hints. It then calls CreateViewModel, which asks GetParentPage for the ShowcasePage that owns
 * the block's asset folder. If that page is found, its writable clone is used; if not, a page with
 * hard-coded default styling is built. Either way the model's Elements area holds only the current
 * block, and the ShowcasePreview Index view renders it.
 */
using TorveTro.Models.Blocks;
using TorveTro.Models.Blocks.Sections;
using TorveTro.Models.Pages;
using EPiServer;
using EPiServer.Core;
using EPiServer.Framework.DataAnnotations;
using EPiServer.Framework.Web;
using EPiServer.Framework.Web.Mvc;
using EPiServer.ServiceLocation;
using EPiServer.Shell;
using EPiServer.Web;
using EPiServer.Web.Mvc;
using System.Web.Mvc;

namespace TorveTro.Controllers
{
    /// <summary>
    /// With AvailableWithoutTag = false, this template is picked only when rendering with the
    /// Preview or Edit tag. Inherited = true extends it to every content type implementing
    /// ISection.
    /// </summary>
    [TemplateDescriptor(Inherited = true, TemplateTypeCategory = TemplateTypeCategories.MvcController, Tags = new[] { RenderingTags.Preview, RenderingTags.Edit }, AvailableWithoutTag = false)]
    [VisitorGroupImpersonation]
    [RequireClientResources]
    public class ShowcasePreviewController : ActionControllerBase, IRenderTemplate<ISection>
    {
        // Resolved once per controller instance in the parameterless constructor; only
        // GetParentPage reads it.
        private IContentLoader _contentLoader;

        public ShowcasePreviewController()
        {
            _contentLoader = ServiceLocator.Current.GetInstance<IContentLoader>();
        }

        // The hints are typed against VisualWithTextSceneBlock, so each property listed below
        // causes the preview to be fully re-rendered when it changes in edit mode.
        public ActionResult Index(IContent currentContent)
        {
            /* Add full refresh for properties.
             * Default edit hints in layout views. */
            var hints = ViewData.GetEditHints<IContent, VisualWithTextSceneBlock>();

            //Background Type
            hints.AddFullRefreshFor(p => p.BackgroundType);

            //Background Color
            hints.AddFullRefreshFor(p => p.BackgroundColor);

            //Visual Content
            hints.AddFullRefreshFor(p => p.ImageUrl);

            //Enable image with sensor
            hints.AddFullRefreshFor(p => p.ImageWithSensor);

            //Parallax Direction
            hints.AddFullRefreshFor(p => p.ParallaxDirection);

            //Parallax Speed
            hints.AddFullRefreshFor(p => p.ParallaxSpeed);

            //Filters Enabled
            hints.AddFullRefreshFor(p => p.FiltersEnabled);

            //Filters Animation
            hints.AddFullRefreshFor(p => p.CssAnimations);

            //Youtube Id
            hints.AddFullRefreshFor(p => p.YoutubeId);

            //VideoUrl
            hints.AddFullRefreshFor(p => p.VideoUrl);

            //Theme color for text
            hints.AddFullRefreshFor(p => p.Theme);

            //Finish Delay, time to wait before animating from dissabled to enabled
            hints.AddFullRefreshFor(p => p.FinishDelay);

            //Vertical alignment
            hints.AddFullRefreshFor(p => p.Alignment);

            //Width
            hints.AddFullRefreshFor(p => p.Width);

            //Container Elements
            hints.AddFullRefreshFor(p => p.Elements);

            //Return the same view, only with a different model
            return View(GetViewPath("Index"), CreateViewModel(currentContent));
        }

        // A null result from GetParentPage is the only case that leads to the default model.
        private ShowcasePage CreateViewModel(IContent currentContent)
        {
            ShowcasePage showcasePage = GetParentPage(currentContent);

            //Create Default ShowcasePage
            if (showcasePage == null)
            {
                return DefaultShowcaseViewModel(currentContent);
            }

            //Create a ShowcasePage from showcasePage with no containing Elements of the actual blockData
            return ShowcaseViewModel(currentContent, showcasePage);
        }

        // The block's ParentLink is expected to be a content asset folder, whose ContentOwnerID is
        // the content that owns it. Both TryGet calls must succeed with the requested types. If
        // the parent is not an asset folder, or the owner is not a ShowcasePage, the method
        // returns null.
        private ShowcasePage GetParentPage(IContent currentContent)
        {
            ContentReference parentAssestsLink = currentContent.ParentLink;

            if (_contentLoader.TryGet(parentAssestsLink, out ContentAssetFolder parentAssetsFolder) &&
                _contentLoader.TryGet(parentAssetsFolder.ContentOwnerID, out ShowcasePage parentPage))
            {
                return parentPage;
            }

            //We return null in the case of creating a new block via page edit
            return null;
        }

        // The fonts, colours and heading sizes (P = 1, H1 = 3.5, and so on) are fixed values, used
        // when no owning ShowcasePage exists.
        private ShowcasePage DefaultShowcaseViewModel(IContent currentContent)
        {
            ShowcasePage showcasePage = new ShowcasePage
            {

                Font = "Roboto",
                ColorLight = "#fff",
                ColorDark = "#000",
                ColorPrimary = "#d5c420",
                ColorSecondary = "#222497",
                ColorTertiary = "#97403a",
                H1 = 3.5,
                H2 = 2.75,
                H3 = 2.25,
                H4 = 1.75,
                H5 = 1.5,
                H6 = 1.1,
                P = 1,
                ShowTimeline = true,
                ShowPlayButtons = true,
                Elements = new ContentArea()
            };
            // Only the current block goes into the new area, so the preview shows that block
            // alone.
            showcasePage.Elements.Items.Add(new ContentAreaItem
            {
                ContentLink = currentContent.ContentLink
            });
            return showcasePage;
        }

        private ShowcasePage ShowcaseViewModel(IContent currentContent, ShowcasePage showcasePage)
        {
            // The loaded page is cloned so that replacing Elements below changes only the view
            // model and leaves the loaded instance untouched.
            ShowcasePage viewModel = showcasePage.CreateWritableClone() as ShowcasePage;
            // A fresh area replaces the page's own sections, so the other blocks on that page are
            // not rendered in the preview.
            viewModel.Elements = new ContentArea();
            viewModel.Elements.Items.Add(new ContentAreaItem
            {
                ContentLink = currentContent.ContentLink
            });
            return viewModel;
        }

        // The view path is resolved through Paths.ToClientResource relative to the module that
        // contains this controller type.
        private string GetViewPath(string viewName) =>
            Paths.ToClientResource(typeof(ShowcasePreviewController), "Views/ShowcasePreview/" + viewName + ".cshtml");
    }
}
