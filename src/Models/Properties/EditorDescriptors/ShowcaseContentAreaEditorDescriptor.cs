/*
 * Content-area editor for areas marked with the UI hint "ShowcaseContentArea". It loads a custom
 * client editor script and lays the on-page overlay out horizontally.
 */
using EPiServer.Cms.Shell.UI.ObjectEditing.EditorDescriptors;
using EPiServer.Core;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    [EditorDescriptorRegistration(TargetType = typeof(ContentArea), UIHint = "ShowcaseContentArea")]
    public class ShowcaseContentAreaEditorDescriptor : ContentAreaEditorDescriptor
    {
        public ShowcaseContentAreaEditorDescriptor()
        {
            //Tell CMS which client-side script to use to editor this property
            ClientEditingClass = "showcase-editor/ContentEditing/CustomContentAreaEditor";

            // Passes "horizontal" to the overlay under the "layout" key.
            OverlayConfiguration.Add("layout", "horizontal");
        }
    }
}
