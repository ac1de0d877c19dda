// Stands in for the Episerver CMS 11 host's content repository: content lives in memory for the life of the process.
using System;
using System.Collections.Generic;
using System.Linq;
using EPiServer.Core;
using EPiServer.ServiceLocation;

namespace EPiServer
{
    public interface IContentLoader
    {
        T Get<T>(ContentReference contentLink) where T : IContentData;
        bool TryGet<T>(ContentReference contentLink, out T content) where T : IContentData;
        bool TryGet<T>(Guid contentGuid, out T content) where T : IContentData;
    }

    public enum SaveAction { Publish }

    public interface IContentRepository : IContentLoader
    {
        /// <summary>A new instance of T under parentLink, with its type's default values set.</summary>
        T GetDefault<T>(ContentReference parentLink) where T : ContentData, new();
        ContentReference Save(IContent content, SaveAction action);
    }

    [ServiceConfiguration(ServiceType = typeof(IContentLoader))]
    [ServiceConfiguration(ServiceType = typeof(IContentRepository))]
    public class InMemoryContentRepository : IContentRepository
    {
        private readonly Dictionary<int, IContent> _contents = new Dictionary<int, IContent>();

        public T Get<T>(ContentReference contentLink) where T : IContentData =>
            TryGet(contentLink, out IContent content) ? (T)content : throw new ContentNotFoundException(contentLink);

        public bool TryGet<T>(ContentReference contentLink, out T content) where T : IContentData
        {
            lock (_contents)
            {
                _contents.TryGetValue(contentLink?.ID ?? 0, out IContent found);
                return Is(found, out content);
            }
        }

        public bool TryGet<T>(Guid contentGuid, out T content) where T : IContentData
        {
            lock (_contents)
                return Is(_contents.Values.FirstOrDefault(c => c.ContentGuid == contentGuid), out content);
        }

        private static bool Is<T>(IContent found, out T content)
        {
            content = found is T typed ? typed : default;
            return found is T;
        }

        public T GetDefault<T>(ContentReference parentLink) where T : ContentData, new()
        {
            var content = new T { ParentLink = parentLink };
            // An empty ContentType is passed here, so only defaults coded in the class's own
            // override apply. The host passes the registered content type.
            content.SetDefaultValues(new DataAbstraction.ContentType());
            return content;
        }

        public ContentReference Save(IContent content, SaveAction action)
        {
            lock (_contents)
            {
                if (ContentReference.IsNullOrEmpty(content.ContentLink))
                    content.ContentLink = new ContentReference(_contents.Count + 1);
                if (content.ContentGuid == Guid.Empty)
                    content.ContentGuid = Guid.NewGuid();
                _contents[content.ContentLink.ID] = content;
                return content.ContentLink;
            }
        }
    }
}
