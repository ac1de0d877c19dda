/*
 * Marks content data as a section; the interface adds no members.
 */
using EPiServer.Core;

namespace TorveTro.Models.Blocks
{
    public interface ISection : IContentData
    {
    }
}
