using TorveTro.Models.Blocks;
using TorveTro.Models.Blocks.Elements;
using TorveTro.Models.Pages;
using EPiServer.Cms.Shell.UI.ObjectEditing;
using EPiServer.Core;
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.Collections.Generic;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    //Class must be registered in the ObjectEditing's UI descriptors list, otherwise it won't be found by the service locator
    //Class must inherit from EditorDescriptor, otherwise Assert exception arise when accesing via service locator.
    [EditorDescriptorRegistration(TargetType = typeof(CategoryList))]
    public class HideCategoryEditorDescriptor : EditorDescriptor
    {
        /// <summary>
        /// Runs for every CategoryList property. The cast below throws InvalidCastException if
        /// metadata is not ContentDataMetadata.
        /// </summary>
        public override void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            // The base call runs first, so the ShowForEdit change below is not overwritten.
            base.ModifyMetadata(metadata, attributes);
            //Get the root model being edited
            IContentData rootModel = ((ContentDataMetadata)metadata).OwnerContent;

            //If the model is a Section, ShowcaseElement, or Showcase Page then we hide the Categories in edit mode
            if (rootModel is ISection || rootModel is IShowcaseElement || rootModel is ShowcasePage)
            {
                //Now, the real check for the category property has to be made
                if (metadata.PropertyName == "icategorizable_category")
                {
                    // Only the category property on these types is hidden. Other CategoryList
                    // properties and other content types stay editable.
                    metadata.ShowForEdit = false;
                }
            }
        }

    }
}
