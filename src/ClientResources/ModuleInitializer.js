define([
    'dojo/_base/declare',
    'dojo/aspect',
    'dojo/dom-construct',
    'dojo/dom-style',
    'dojo/query',
    'dijit/registry',
    'epi/_Module',
    'epi/shell/_ContextMixin',
    'epi/shell/widget/FormContainer'
], function (declare, aspect, domConstruct, domStyle, query, registry, _Module, _ContextMixin, FormContainer) {
    // Registers the module's REST store; hides the properties and tabs of the content being edited that the store
    // lists (asking it when the form is shown and after a property value changes) and draws each GroupingHeader.
    var icons = { settings: '\u2699', content: '\u2630', animation: '\u25B6' };

    return declare([_Module, _ContextMixin], {
        initialize: function () {
            this.inherited(arguments);
            var module = this;
            var store = this.resolveDependency('epi.storeregistry')
                .create('showcase.hiddenPropertiesLayoutStore', this._getRestPath('hiddenPropertiesLayoutStore'));

            function refresh(form) {
                store.get(module.getCurrentContext().id).then(function (layout) {
                    var hidden = layout.hiddenProperties.map(function (name) { return name.toLowerCase(); });
                    Object.keys(form.showcaseRows).forEach(function (name) {
                        domStyle.set(form.showcaseRows[name], 'display', hidden.indexOf(name) < 0 ? '' : 'none');
                    });
                    query('[widgetid]', form.domNode).map(registry.byNode).forEach(function (tab) {
                        if (tab && tab.controlButton)
                            domStyle.set(tab.controlButton.domNode, 'display', layout.hiddenTabs.indexOf(tab.title) < 0 ? '' : 'none');
                    });
                });
            }

            aspect.after(FormContainer.prototype, 'onFieldCreated', function (fieldName, widget) {
                var form = this, row = widget.domNode.parentNode;
                var metadata = (form.metadata.properties || []).filter(function (property) { return property.name === fieldName; })[0];
                var header = metadata && metadata.additionalValues && metadata.additionalValues.groupingHeader;
                if (header)
                    domConstruct.create('h3', { className: 'showcase-grouping-header', textContent: (icons[header.icon] || '') + ' ' + header.title }, row, 'before');
                form.showcaseRows = form.showcaseRows || {};
                form.showcaseRows[fieldName.toLowerCase()] = row;
                aspect.after(widget, 'onChange', function () { refresh(form); });
            }, true);

            aspect.after(FormContainer.prototype, 'onFormCreated', function () { refresh(this); }, true);
        }
    });
});
