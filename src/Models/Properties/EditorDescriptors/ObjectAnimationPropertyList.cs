/*
 * Registers a property type that stores a list of ObjectAnimation items.
 */
using EPiServer.Core;
using EPiServer.PlugIn;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    [PropertyDefinitionTypePlugIn]
    public class ObjectAnimationPropertyList : PropertyList<ObjectAnimation> { }
}
