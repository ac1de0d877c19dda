/*
 * Registers a UI descriptor for ISection and adds no settings of its own.
 */
using EPiServer.Shell;

namespace TorveTro.Models.Blocks
{
    [UIDescriptorRegistration]
    public class SectionUiDescriptor : UIDescriptor<ISection>
    {
    }
}
