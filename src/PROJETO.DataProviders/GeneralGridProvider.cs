/*
 * Wraps one GeneralDataProvider for a grid, a repeater or the page's main record, and runs grid
 * insert, update and delete through it. Insert and update share Save: the posted values go into
 * GridData, the page builds an item from its grid controls, and key values are copied in for
 * updates. The provider operation runs only if the item has no errors. PageErrors then holds those
 * errors or null, for the caller to read after each operation.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Provider de uma parte da página (grid, repeater, registro principal) sobre um GeneralDataProvider.
    /// </summary>
    public class GeneralGridProvider
    {
        public GeneralDataProvider DataProvider { get; private set; }
        /// <summary>
        /// Last set of posted values, set by SelectItem and Save and never cleared.
        /// </summary>
        public Hashtable GridData { get; private set; }
        public ErrorList PageErrors { get; private set; }
        public Dictionary<string, object> AliasVariables { get; private set; }
        /// <summary>
        /// Raised only through RaiseSetRelationFields; with no subscriber, nothing happens.
        /// </summary>
        public event Action<GeneralGridProvider, GeneralDataProviderItem> SetRelationFields;

        public GeneralGridProvider(GeneralDataProvider DataProvider)
        {
            this.DataProvider = DataProvider;
            AliasVariables = new Dictionary<string, object>();
        }

        public GeneralDataProviderItem GetDataProviderItem()
        {
            // Each call builds a new item over fields freshly created by the data provider, with
            // an empty error list.
            return new GeneralDataProviderItem(DataProvider.CreateItemFields());
        }

        public void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item)
        {
            if (SetRelationFields != null) SetRelationFields(Provider, Item);
        }

        public void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Replaces the whole dictionary: each alias gets the suffix Field and maps to the raw
            // stored value. For example, alias LANC_VALOR holding 10.5 becomes LANC_VALORField
            // with 10.5.
            AliasVariables = Item.Fields.ToDictionary(f => f.Key + "Field", f => f.Value.Value);
        }

        public void Validate(GeneralDataProviderItem Item)
        {
            DataProvider.Validate(Item);
        }

        /// <summary>
        /// Torna atual a linha da grid cujas chaves a página pôs no filtro.
        /// </summary>
        public void SelectItem(GeneralDataPage Page, string GridId, Hashtable Values)
        {
            // Stores the posted values in GridData, then selects the current item at position 0.
            GridData = Values;
            DataProvider.SelectItem(0, FormPositioningEnum.Current);
        }

        public void InsertItem(GeneralDataPage Page, string GridId, Hashtable Values)
        {
            Save(Page, GridId, Values, null, DataProvider.InsertItem);
        }

        public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
        {
            Save(Page, GridId, Values, KeyValues, DataProvider.UpdateItem);
        }

        public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
        {
            GeneralDataProviderItem Item = GetDataProviderItem();
            // Only the key fields are filled, each from the KeyValues entry of the same name. A
            // missing entry gives null, and conversion errors stay in the item's list.
            foreach (string Key in DataProvider.KeyFields) Item.SetFieldValue(Item[Key], KeyValues[Key]);
            DataProvider.DeleteItem(Item);
            // PageErrors is reset to null after a delete.
            PageErrors = null;
        }

        private void Save(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues, Action<GeneralDataProviderItem> Operation)
        {
            // GridData is set before the page builds the item, so the page's
            // LoadItemFromGridControl can read the posted values from here. Pages that use grid
            // insert or update override it, since the base version returns null.
            GridData = Values;
            GeneralDataProviderItem Item = Page.LoadItemFromGridControl(true, GridId);
            if (KeyValues != null)
                foreach (string Key in DataProvider.KeyFields) Item.SetFieldValue(Item[Key], KeyValues[Key]);
            // Holds the item's own list when it has errors, so the caller also sees key conversion
            // errors; the operation runs only when PageErrors is null.
            PageErrors = Item.Errors.Count > 0 ? Item.Errors : null;
            if (PageErrors == null) Operation(Item);
        }
    }
}
