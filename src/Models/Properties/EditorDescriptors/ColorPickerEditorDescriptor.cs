/*
 * Makes a property use the ColorPicker client-side editor, with "#fff" as its default value.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.Collections.Generic;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    public class ColorPickerEditorDescriptor : EditorDescriptor
    {
        private readonly string _defaultValue = "#fff";

        public override void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            // The default value and the client class are both set before the base call, which
            // applies them to the metadata.
            DefaultValue = _defaultValue;
            //Tell CMS which client-side script to use to editor this property
            ClientEditingClass = "showcase-editor/ColorPicker/ColorPicker";
            base.ModifyMetadata(metadata, attributes);
        }
    }
}
