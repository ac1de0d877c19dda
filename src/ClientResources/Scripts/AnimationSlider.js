define([
    'dojo/_base/declare',
    'dojo/dom-construct',
    'dojo/dom-style',
    'dijit/form/HorizontalSlider'
], function (declare, domConstruct, domStyle, HorizontalSlider) {
    // A numeric slider: minimum, maximum, discreteValues, pageIncrement and width come from the editor configuration.
    // It shows the chosen value beside it and reports changes through onChange, as the host's editors do.
    return declare([HorizontalSlider], {
        width: null,

        startup: function () {
            this.inherited(arguments);
            if (this.width) domStyle.set(this.domNode, 'width', this.width);
            this.valueNode = domConstruct.create('span', { className: 'showcase-slider-value' }, this.domNode, 'after');
            this.showValue();
        },

        _setValueAttr: function () {
            this.inherited(arguments);
            this.showValue();
        },

        showValue: function () {
            if (this.valueNode) this.valueNode.textContent = Math.round(this.value * 100) / 100;
        }
    });
});
