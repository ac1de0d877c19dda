using TorveTro.Models.Pages;
using EPiServer.Shell;
using EPiServer.Web.Mvc;
using System.Web.Mvc;

namespace TorveTro.Controllers
{
    //Do not delete, used by CMS to determine wich view to render based on controller name
    public class ShowcasePageController : PageController<ShowcasePage>
    {
        /// <summary>
        /// Views are resolved under the module's client resource path, so the view file has to ship
        /// with the module.
        /// </summary>
        private string GetViewPath(string viewName) =>
            Paths.ToClientResource(typeof(ShowcasePageController), "Views/ShowcasePage/" + viewName + ".cshtml");

        public ActionResult Index(ShowcasePage currentPage)
        {
            return View(GetViewPath("Index"), currentPage);
        }
    }
}
