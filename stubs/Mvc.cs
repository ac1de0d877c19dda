// Stands in for the Episerver CMS 11 host's MVC base classes, REST stores, edit hints and content URLs.
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using EPiServer.Core;
using EPiServer.Web;

namespace EPiServer.Web.Mvc
{
    public abstract class ActionControllerBase : Controller { }

    public abstract class PageController<T> : ActionControllerBase, IRenderTemplate<T> where T : PageData { }

    [AttributeUsage(AttributeTargets.Class)]
    public class VisitorGroupImpersonationAttribute : Attribute { }

    /// <summary>The properties whose change reloads the whole preview, read by views from ViewData[Key].</summary>
    public class EditHints<TContent, TModel>
    {
        public const string Key = "FullRefreshProperties";
        private readonly List<string> _names;

        public EditHints(ViewDataDictionary viewData)
        {
            _names = viewData[Key] as List<string> ?? new List<string>();
            viewData[Key] = _names;
        }

        public void AddFullRefreshFor(Expression<Func<TModel, object>> property)
        {
            var body = property.Body is UnaryExpression convert ? convert.Operand : property.Body;
            _names.Add(((MemberExpression)body).Member.Name);
        }
    }

    public static class ViewDataExtensions
    {
        public static EditHints<TContent, TModel> GetEditHints<TContent, TModel>(this ViewDataDictionary viewData) =>
            new EditHints<TContent, TModel>(viewData);
    }
}

namespace EPiServer.Web.Mvc.Html
{
    public static class UrlExtensions
    {
        /// <summary>The URL that the content route answers for this content: a page or a media file's binary.</summary>
        public static string ContentUrl(this UrlHelper url, ContentReference contentLink) =>
            ContentReference.IsNullOrEmpty(contentLink) ? null : url.Content("~/" + contentLink.ID);
    }
}

namespace EPiServer.Shell.Services.Rest
{
    /// <summary>The store's name under the module's route: EPiServer/[module]/stores/[name]/[id].</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RestStoreAttribute : Attribute
    {
        public RestStoreAttribute(string storeName) { StoreName = storeName; }
        public string StoreName { get; }
    }

    public abstract class RestControllerBase : Controller { }

    public abstract class RestResultBase : ActionResult { }

    /// <summary>Writes Data as JSON, member names as they are.</summary>
    public class RestResult : RestResultBase
    {
        public object Data { get; set; }

        public override void ExecuteResult(ControllerContext context)
        {
            context.HttpContext.Response.ContentType = "application/json";
            context.HttpContext.Response.Write(new JavaScriptSerializer().Serialize(Data));
        }
    }
}
