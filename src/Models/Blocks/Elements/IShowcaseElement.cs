/*
 * Marks content data as a showcase element; the interface adds no members.
 */
using EPiServer.Core;
using EPiServer.DataAnnotations;

namespace TorveTro.Models.Blocks.Elements
{
    public interface IShowcaseElement : IContentData
    {
    }
}
