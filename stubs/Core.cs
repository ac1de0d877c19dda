// Stands in for the Episerver CMS 11 host (EPiServer.Core and its neighbours): plain content classes kept in memory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Web;
using EPiServer.DataAbstraction;
using EPiServer.Framework.Blobs;

namespace EPiServer.Core
{
    public interface IContentData { }

    public interface IContent : IContentData
    {
        string Name { get; set; }
        ContentReference ContentLink { get; set; }
        ContentReference ParentLink { get; set; }
        Guid ContentGuid { get; set; }
    }

    public abstract class ContentData : IContent
    {
        public string Name { get; set; }
        public ContentReference ContentLink { get; set; }
        public ContentReference ParentLink { get; set; }
        public Guid ContentGuid { get; set; }

        public virtual void SetDefaultValues(ContentType contentType) { }
    }

    public class PageData : ContentData
    {
        /// <summary>
        /// This is a shallow copy of an object that is already writable. The host's clone makes a
        /// separate writable copy of read-only content.
        /// </summary>
        public PageData CreateWritableClone() => (PageData)MemberwiseClone();
    }

    public class BlockData : ContentData { }

    public class MediaData : ContentData
    {
        public virtual Blob BinaryData { get; set; }
    }

    public class ImageData : MediaData
    {
        public virtual Blob Thumbnail { get; set; }
    }

    public class ContentAssetFolder : ContentData
    {
        /// <summary>The ContentGuid of the content that owns this folder.</summary>
        public Guid ContentOwnerID { get; set; }
    }

    [TypeConverter(typeof(ContentReferenceConverter))]
    public class ContentReference
    {
        public ContentReference(int id) { ID = id; }

        public int ID { get; }

        public static bool IsNullOrEmpty(ContentReference contentLink) => contentLink == null || contentLink.ID == 0;

        /// <summary>
        /// Equality here is by ID alone. The host's ContentReference also compares the work id and
        /// the provider name.
        /// </summary>
        public override bool Equals(object obj) => obj is ContentReference other && other.ID == ID;
        public override int GetHashCode() => ID;
        public override string ToString() => ID.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>Lets MVC bind a ContentReference from the id in a URL.</summary>
    public class ContentReferenceConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => sourceType == typeof(string);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) =>
            new ContentReference(int.Parse((string)value, CultureInfo.InvariantCulture));
    }

    public class ContentNotFoundException : Exception
    {
        public ContentNotFoundException(ContentReference contentLink) : base($"Content with id {contentLink} was not found") { }
    }

    public class ContentArea
    {
        public IList<ContentAreaItem> Items { get; } = new List<ContentAreaItem>();
    }

    public class ContentAreaItem
    {
        public ContentReference ContentLink { get; set; }
    }

    public class XhtmlString : IHtmlString
    {
        private readonly string _html;
        public XhtmlString(string html) { _html = html; }
        public string ToHtmlString() => _html;
        public override string ToString() => _html;
    }

    public class CategoryList : List<int> { }

    public class PropertyList<T> { }
}

namespace EPiServer.DataAbstraction
{
    public class ContentType { }
}

namespace EPiServer.Framework.Blobs
{
    /// <summary>
    /// The host's Blob is abstract and addressed by an id in a blob provider. This one keeps its
    /// bytes in memory.
    /// </summary>
    public class Blob
    {
        private readonly byte[] _data;
        public Blob(byte[] data) { _data = data; }
        public Stream OpenRead() => new MemoryStream(_data, false);
    }
}
