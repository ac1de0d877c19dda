// Stands in for the Episerver CMS 11 host's application: its start-up, its routing of content, REST stores
// and media, and controllers built through the service container.
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using System.Web.Mvc;
using System.Web.Routing;
using EPiServer.Core;
using EPiServer.Framework;
using EPiServer.Framework.DataAnnotations;
using EPiServer.Framework.Initialization;
using EPiServer.ServiceLocation;
using EPiServer.Shell.Services.Rest;
using EPiServer.Web;

namespace EPiServer
{
    public class Global : HttpApplication
    {
        private static bool _started;

        public override void Init()
        {
            base.Init();
            lock (typeof(Global))
            {
                if (_started) return;
                _started = true;
                BuildManager.GetReferencedAssemblies();
                var types = ServiceLocator.Current.Types.Where(t => !t.IsAbstract).ToList();
                // Modules run once, in the order the container lists their types. The host orders
                // them by declared module dependencies.
                foreach (var module in types.Where(t => t.IsDefined(typeof(InitializableModuleAttribute))))
                    ((IInitializableModule)ServiceLocator.Current.GetInstance(module)).Initialize(new InitializationEngine());
                ControllerBuilder.Current.SetControllerFactory(new ContainerControllerFactory());
                foreach (var store in types.Where(t => t.IsDefined(typeof(RestStoreAttribute))))
                    RouteTable.Routes.Add(new Route(
                        $"EPiServer/{store.Assembly.GetName().Name}/stores/{store.GetCustomAttribute<RestStoreAttribute>().StoreName}/{{id}}",
                        new RouteValueDictionary { ["controller"] = store.Name, ["action"] = "Get" }, null,
                        new RouteValueDictionary { ["controllerType"] = store }, new MvcRouteHandler()));
                RouteTable.Routes.Add(new ContentRoute(types.Where(t => typeof(IController).IsAssignableFrom(t)).ToList()));
            }
        }
    }

    /// <summary>Builds each controller through the service container, the type named by the route where it names one.</summary>
    public class ContainerControllerFactory : DefaultControllerFactory
    {
        protected override Type GetControllerType(RequestContext requestContext, string controllerName) =>
            requestContext.RouteData.DataTokens["controllerType"] as Type ?? base.GetControllerType(requestContext, controllerName);

        protected override IController GetControllerInstance(RequestContext requestContext, Type controllerType) =>
            controllerType == null ? base.GetControllerInstance(requestContext, controllerType) : (IController)ServiceLocator.Current.GetInstance(controllerType);
    }

    /// <summary>
    /// /[id] runs the untagged template of the content (a page's PageController) or answers a media file's binary;
    /// /[id]/preview and /[id]/edit run the template whose TemplateDescriptor carries that tag.
    /// </summary>
    public class ContentRoute : RouteBase
    {
        private readonly System.Collections.Generic.List<Type> _controllers;

        public ContentRoute(System.Collections.Generic.List<Type> controllers) { _controllers = controllers; }

        public override RouteData GetRouteData(HttpContextBase httpContext)
        {
            var segments = httpContext.Request.AppRelativeCurrentExecutionFilePath.Substring(2).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            // Content is addressed only by its numeric id in the first segment. The host routes by
            // URL segments built from names along the content tree.
            if (segments.Length == 0 || segments.Length > 2 || !int.TryParse(segments[0], out int id) ||
                !ServiceLocator.Current.GetInstance<IContentLoader>().TryGet(new ContentReference(id), out IContent content))
                return null;
            var tag = segments.Length == 2 ? segments[1] : null;
            if (tag == null && content is MediaData media)
                return new RouteData(this, new MediaHandler(media));
            var controller = _controllers.FirstOrDefault(t => Renders(t, content) && Tagged(t.GetCustomAttribute<TemplateDescriptorAttribute>(), tag));
            if (controller == null) return null;
            var data = new RouteData(this, new MvcRouteHandler());
            data.Values["controller"] = controller.Name;
            data.Values["action"] = "Index";
            data.Values["currentPage"] = data.Values["currentContent"] = content;
            data.DataTokens["controllerType"] = controller;
            return data;
        }

        private static bool Renders(Type controller, IContent content) =>
            controller.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IRenderTemplate<>) &&
                                                i.GetGenericArguments()[0].IsInstanceOfType(content));

        private static bool Tagged(TemplateDescriptorAttribute descriptor, string tag) =>
            tag == null ? descriptor == null || descriptor.AvailableWithoutTag
                        : descriptor?.Tags?.Any(t => string.Equals(t, tag, StringComparison.OrdinalIgnoreCase)) == true;

        /// <summary>
        /// This route produces no outgoing URL. UrlExtensions.ContentUrl builds "~/" plus the id
        /// instead, where the host's route builds friendly URLs for content links.
        /// </summary>
        public override VirtualPathData GetVirtualPath(RequestContext requestContext, RouteValueDictionary values) => null;
    }

    public class MediaHandler : IRouteHandler, IHttpHandler
    {
        private readonly MediaData _media;

        public MediaHandler(MediaData media) { _media = media; }

        public IHttpHandler GetHttpHandler(RequestContext requestContext) => this;

        public bool IsReusable => false;

        public void ProcessRequest(HttpContext context)
        {
            // The MIME type comes from the file name's extension alone. The binary is copied
            // unbuffered, with no caching headers, unlike the host's media handler.
            context.Response.ContentType = MimeMapping.GetMimeMapping(_media.Name);
            using (var stream = _media.BinaryData.OpenRead())
                stream.CopyTo(context.Response.OutputStream);
        }
    }
}
