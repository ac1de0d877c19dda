using System.Collections.Generic;
using EPiServer.Core;

namespace TorveTro.Business.Resolvers.LayoutVisibilityResolver
{
    /// <summary>
    /// Tells which tabs and properties of a content item the edit form hides.
    /// </summary>
    public interface ILayoutVisibilityResolver
    {
        IEnumerable<string> GetHiddenTabs(IContent content);

        IEnumerable<string> GetHiddenProperties(IContent content);
    }
}
