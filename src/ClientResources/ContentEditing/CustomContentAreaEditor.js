define([
    'dojo/_base/declare',
    'epi-cms/contentediting/editors/ContentAreaEditor'
], function (declare, ContentAreaEditor) {
    // The host's content area editor under the module's name; the host reads the overlay configuration that
    // ShowcaseContentAreaEditorDescriptor sets (layout: horizontal) from the property's metadata.
    return declare([ContentAreaEditor], {});
});
