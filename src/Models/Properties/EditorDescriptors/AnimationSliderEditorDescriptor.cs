/*
 * Configures a property to use the AnimationSlider client-side editor, with a default value of 0
 * and a slider range from 0 to 5.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System;
using System.Collections.Generic;

namespace TorveTro.Models.Properties.EditorDescriptors
{
    public class AnimationSliderEditorDescriptor : EditorDescriptor
    {
        /// <summary>
        /// With 51 discrete values over the range 0 to 5, each step is 5 / 50 = 0.1, which matches
        /// pageIncrement.
        /// </summary>
        private readonly List<KeyValuePair<string, object>> _editorConfigurationDefaultValues
                            = new List<KeyValuePair<string, object>>
                            {
                                new KeyValuePair<string, object>("minimum", 0),
                                new KeyValuePair<string, object>("maximum", 5),
                                new KeyValuePair<string, object>("discreteValues", 51),
                                new KeyValuePair<string, object>("pageIncrement", 0.1)
                            };

        public override void ModifyMetadata(ExtendedMetadata metadata, IEnumerable<Attribute> attributes)
        {
            //Tell CMS which client-side script to use to editor this property
            ClientEditingClass = "showcase-editor/Scripts/AnimationSlider";

            DefaultValue = 0;

            // Each pair is copied into EditorConfiguration so the client widget receives the range
            // settings.
            _editorConfigurationDefaultValues.ForEach((pair) => EditorConfiguration.Add(pair));

            // The base call comes last, so the client class, default value and configuration set
            // above are carried into the metadata.
            base.ModifyMetadata(metadata, attributes);
        }
    }
}
