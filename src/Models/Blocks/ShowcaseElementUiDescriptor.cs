/*
 * Registers a UI descriptor for IShowcaseElement and adds no settings of its own.
 */
using EPiServer.Shell;
using TorveTro.Models.Blocks.Elements;

namespace TorveTro.Models.Blocks
{
    [UIDescriptorRegistration]
    public class ShowcaseElementUiDescriptor : UIDescriptor<IShowcaseElement>
    {
    }
}
