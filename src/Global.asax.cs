using System.Web.Mvc;
using System.Web.Routing;

using EPiServer;
using EPiServer.Framework.Web;

namespace TorveTro
{
    /// <summary>
    /// Application entry point; registers the MVC areas on startup.
    /// </summary>
    public class EPiServerApplication : EPiServer.Global
    {
        /// <summary>
        /// Areas must be registered at startup or their routes are never found.
        /// </summary>
        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();
        }
    }
}
