using System.Web.Mvc;

using EPiServer;
using EPiServer.Core;
using EPiServer.Shell.Services.Rest;

using TorveTro.Business.Resolvers.LayoutVisibilityResolver;

namespace TorveTro.Business
{
    // This attribute specify which name in Base Path this store work with
    // so make sure the module's Base Path are also "hiddenPropertiesLayoutStore"
    [RestStore("hiddenPropertiesLayoutStore")]
    public class HiddenPropertiesLayoutStore : RestControllerBase
    {
        private readonly IContentLoader _contentLoader;
        private readonly ILayoutVisibilityResolver _layoutVisibilityResolver;

        /// <summary>
        /// The concrete CompositeLayoutResolver is requested from the container and used only
        /// through ILayoutVisibilityResolver.
        /// </summary>
        public HiddenPropertiesLayoutStore(IContentLoader contentLoader, CompositeLayoutResolver layoutVisibilityResolver)
        {
            _contentLoader = contentLoader;
            _layoutVisibilityResolver = layoutVisibilityResolver;
        }

        // GET -  http://app/[Base Path]/[id]
        // only the [id] value will be passed in the request
        [HttpGet]
        public RestResultBase Get(ContentReference id)
        {
            // Get throws when the id resolves to no content, so unknown ids never produce an empty
            // result.
            var content = _contentLoader.Get<IContent>(id);
            var hiddenTabs = _layoutVisibilityResolver.GetHiddenTabs(content);
            var hiddenProperties = _layoutVisibilityResolver.GetHiddenProperties(content);
            // The anonymous type's member names become the response field names, so renaming these
            // variables changes the response.
            return new RestResult()
            {
                Data = new
                {
                    hiddenTabs,
                    hiddenProperties
                }
            };
        }
    }
}
