/*
 * Image media content type whose Thumbnail returns the file's own binary data instead of a
 * separately stored thumbnail blob.
 */
using System.ComponentModel.DataAnnotations;
using EPiServer.Core;
using EPiServer.DataAnnotations;
using EPiServer.Framework.Blobs;
using EPiServer.Framework.DataAnnotations;

namespace TorveTro.Models.Media
{
    [ContentType(
        GUID = "E72D1294-3C58-434D-A83D-A837D6F3D8A8",
        DisplayName = "Animated Showcase Components - Image File")]
    public class ShowcaseImageFile : ImageData
    {
        public override Blob Thumbnail => BinaryData;
    }
}
