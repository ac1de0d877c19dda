define([
    'dojo/_base/declare',
    'dojo/on',
    'dojo/dom-construct',
    'dijit/form/TextBox'
], function (declare, on, domConstruct, TextBox) {
    // A colour editor whose value is the colour string ("#fff" at first, the metadata's initial value); the swatch
    // beside the text picks a colour from the browser's colour dialog.
    return declare([TextBox], {
        postCreate: function () {
            this.inherited(arguments);
            var editor = this;
            this.swatch = domConstruct.create('input', { type: 'color' }, this.domNode, 'last');
            this.own(on(this.swatch, 'change', function () { editor.set('value', editor.swatch.value); }));
        },

        _setValueAttr: function (value) {
            this.inherited(arguments);
            if (this.swatch && value) this.swatch.value = value.replace(/^#(.)(.)(.)$/, '#$1$1$2$2$3$3');
        }
    });
});
