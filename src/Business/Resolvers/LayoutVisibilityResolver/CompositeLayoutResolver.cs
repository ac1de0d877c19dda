using System.Collections.Generic;
using System.Linq;
using EPiServer.Core;

namespace TorveTro.Business.Resolvers.LayoutVisibilityResolver
{
    /// <summary>
    /// Unites what every registered resolver returns, each name once. Not registered as the interface itself, so it
    /// is not among the resolvers it unites.
    /// </summary>
    public class CompositeLayoutResolver : ILayoutVisibilityResolver
    {
        private readonly IEnumerable<ILayoutVisibilityResolver> _resolvers;

        public CompositeLayoutResolver(IEnumerable<ILayoutVisibilityResolver> resolvers)
        {
            _resolvers = resolvers;
        }

        public IEnumerable<string> GetHiddenTabs(IContent content) =>
            _resolvers.SelectMany(resolver => resolver.GetHiddenTabs(content)).Distinct().ToList();

        public IEnumerable<string> GetHiddenProperties(IContent content) =>
            _resolvers.SelectMany(resolver => resolver.GetHiddenProperties(content)).Distinct().ToList();
    }
}
