/*
 * Shared base for the selection factories. Each subclass supplies its options through Selections
 * and may supply a default through _defaultValue, and GetSelections applies both when the editor
 * asks for options.
 */
using EPiServer.Shell.ObjectEditing;
using EPiServer.Shell.ObjectEditing.EditorDescriptors;
using System.Collections.Generic;

namespace TorveTro.Models.Properties.Selections
{
    public abstract class SelectionFactoryBase : ISelectionFactory
    {
        protected virtual ISelectItem[] Selections { get; }

        public IEnumerable<ISelectItem> GetSelections(ExtendedMetadata metadata)
        {
            // The initial value is set only when metadata is passed and the subclass overrides
            // _defaultValue with a non-null value.
            if (metadata != null && _defaultValue != null)
                metadata.InitialValue = _defaultValue;

            return Selections;
        }

        /// <summary>
        /// Null by default, so a factory that does not override it leaves the initial value
        /// unchanged.
        /// </summary>
        protected virtual object _defaultValue => null;

    }
}
