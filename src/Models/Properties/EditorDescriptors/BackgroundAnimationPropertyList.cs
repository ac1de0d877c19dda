/*
 * Registers a property type that stores a list of BackgroundAnimation items.
 */
using EPiServer.Core;
using EPiServer.PlugIn;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    [PropertyDefinitionTypePlugIn]
    public class BackgroundAnimationPropertyList : PropertyList<BackgroundAnimation> { }
}
