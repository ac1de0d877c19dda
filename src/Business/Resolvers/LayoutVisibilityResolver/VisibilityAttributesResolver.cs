using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EPiServer.Core;
using EPiServer.ServiceLocation;
using TorveTro.Business.Attributes.VisibilityAttributes;

namespace TorveTro.Business.Resolvers.LayoutVisibilityResolver
{
    /// <summary>
    /// Applies the Show/HidePropertyWhenValueEquals rules of the content's type to its current values; a property
    /// is hidden when any rule hides it. No rule names a tab.
    /// </summary>
    [ServiceConfiguration(ServiceType = typeof(ILayoutVisibilityResolver))]
    public class VisibilityAttributesResolver : ILayoutVisibilityResolver
    {
        public IEnumerable<string> GetHiddenTabs(IContent content) => Enumerable.Empty<string>();

        public IEnumerable<string> GetHiddenProperties(IContent content) =>
            content.GetType().GetProperties()
                .SelectMany(property => property.GetCustomAttributes<PropertyVisibilityAttribute>(true)
                    .Where(rule => rule.Hides(property.GetValue(content)))
                    .Select(rule => rule.PropertyName))
                .Distinct()
                .ToList();
    }
}
