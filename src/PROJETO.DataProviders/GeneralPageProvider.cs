/*
 * Builds and holds the data providers one page needs: a main provider wrapped in a
 * GeneralGridProvider, auxiliary providers the page locates from form values, and combo providers.
 * The constructor registers itself on the page, which is how GeneralDataPage finds it. Every
 * provider shares the page's Dao, so the page must create Dao before building this. Insert, update
 * and validate go to the main provider, and subclasses override them to set fields first.
 * FillCombo builds a SQL filter from typed text and related values and fills Telerik combos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PROJETO.DataPages;
using Telerik.Web.UI;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Base dos providers de página: registro principal, providers auxiliares, aliases e preenchimento de combos.
    /// </summary>
    public class GeneralPageProvider
    {
        public GeneralDataPage Page { get; private set; }
        public GeneralGridProvider MainProvider { get; private set; }
        public List<GeneralDataProvider> AuxiliarProviders { get; private set; }
        public Dictionary<string, object> AliasVariables { get; set; }

        /// <summary>
        /// KeyFields become the main provider's keys. The constructor assigns
        /// Page.BasePageProvider, so the last provider constructed for a page is the one the page
        /// uses.
        /// </summary>
        public GeneralPageProvider(GeneralDataPage Page, string TableName, params string[] KeyFields)
        {
            this.Page = Page;
            AuxiliarProviders = new List<GeneralDataProvider>();
            AliasVariables = new Dictionary<string, object>();
            MainProvider = new GeneralGridProvider(CreateProvider(TableName, null, KeyFields));
            Page.BasePageProvider = this;
        }

        protected GeneralDataProvider CreateProvider(string TableName, string IndexName, params string[] KeyFields)
        {
            // Each provider gets the page's Dao and a back reference to the page.
            return new GeneralDataProvider(Page.Dao, TableName, IndexName, KeyFields) { Page = Page };
        }

        /// <summary>
        /// Provider de tabela auxiliar: localiza o registro pelos parâmetros que a página define em SetParametersValues.
        /// </summary>
        protected GeneralDataProvider CreateAuxiliarProvider(string TableName, string IndexName, params string[] KeyFields)
        {
            GeneralDataProvider Provider = CreateProvider(TableName, IndexName, KeyFields);
            // FillAuxiliarTables locates auxiliary providers in the order they are registered
            // here.
            AuxiliarProviders.Add(Provider);
            return Provider;
        }

        /// <summary>
        /// Provider de combo: valor na chave, texto em TextField.
        /// </summary>
        protected GeneralDataProvider CreateComboProvider(string TableName, string ValueField, string TextField)
        {
            // The value field is the only key, and GetComboItem and GetItemValue read it as
            // KeyFields[0].
            GeneralDataProvider Provider = CreateProvider(TableName, null, ValueField);
            Provider.TextField = TextField;
            return Provider;
        }

        public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return new GeneralDataProviderItem(Provider.CreateItemFields());
        }

        public virtual void Validate(GeneralDataProviderItem Item)
        {
            MainProvider.DataProvider.Validate(Item);
        }

        public virtual void InsertItem(GeneralDataProviderItem Item)
        {
            MainProvider.DataProvider.InsertItem(Item);
        }

        public virtual void UpdateItem(GeneralDataProviderItem Item)
        {
            MainProvider.DataProvider.UpdateItem(Item);
        }

        /// <summary>
        /// Põe no combo os registros do provider a partir de NumberOfItems; com AllowFilter, só os que começam pelo texto digitado,
        /// e, com ClientFields, só os de campos iguais aos valores vindos de outros controles.
        /// </summary>
        public bool FillCombo(GeneralDataProvider Provider, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter, Dictionary<string, object> ClientFields = null)
        {
            // Fields is used only to look up the type of each client field; a key in ClientFields
            // with no matching field throws KeyNotFoundException.
            Dictionary<string, COMPONENTS.Data.FieldBase> Fields = Provider.CreateItemFields();
            List<string> Filters = new List<string>();
            // Typed text becomes a prefix match on the text column: Text "Ali" gives [CAT_NOME]
            // LIKE 'Ali%'. Literal doubles quotes, but % and _ in the text still act as LIKE
            // wildcards.
            if (AllowFilter && !string.IsNullOrEmpty(Text))
                Filters.Add(Provider.Dao.PoeColAspas(Provider.TextField) + " LIKE " + Provider.Dao.ToSql(Text + "%", COMPONENTS.Data.FieldType.String));
            // Each related value is written as a literal of its field type: GC_ID 3 in an Int32
            // field gives [GC_ID] = 3. An empty value gives = NULL, which matches no row in SQL,
            // except in String fields, where it becomes ''.
            if (ClientFields != null)
                foreach (KeyValuePair<string, object> Field in ClientFields)
                    Filters.Add(Provider.Dao.PoeColAspas(Field.Key) + " = " + Provider.Dao.ToSql(Convert.ToString(Field.Value), Fields[Field.Key].FieldType));
            // Conditions are joined with AND; with none, FiltroAtual becomes an empty string. Rows
            // are ordered by the text column.
            Provider.FiltroAtual = string.Join(" AND ", Filters);
            Provider.OrderBy = Provider.Dao.PoeColAspas(Provider.TextField);
            // The first NumberOfItems rows are skipped, so passing the count already in the combo
            // adds only the following rows. The display text comes from TextField and the value
            // from the first key. The method always returns true.
            foreach (DataRow Row in Provider.SelectAllItems().Rows.Cast<DataRow>().Skip(NumberOfItems))
                Combo.Items.Add(new RadComboBoxItem(Convert.ToString(Row[Provider.TextField]), Convert.ToString(Row[Provider.KeyFields[0]])));
            return true;
        }

        public bool FillCombo(IEnumerable<RadComboBoxDataItem> Items, RadComboBox Combo, int NumberOfItems, string Text, bool AllowFilter)
        {
            // Applies the same skipping to a fixed list. With AllowFilter and typed text, only
            // items whose text starts with it are kept, ignoring case under the current culture,
            // and this filter runs before the skip.
            foreach (RadComboBoxDataItem Item in Items.Where(i => !AllowFilter || string.IsNullOrEmpty(Text) || i.Text.StartsWith(Text, StringComparison.CurrentCultureIgnoreCase)).Skip(NumberOfItems))
                Combo.Items.Add(new RadComboBoxItem(Item.Text, Item.Value));
            return true;
        }

        public GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value)
        {
            // Searches by the first key; a null key value in the provider's item afterwards is
            // taken to mean no record was found.
            Provider.FindRecord(new Dictionary<string, object> { { Provider.KeyFields[0], Value } });
            GeneralDataProviderItem Item = Provider.Item;
            return Item[Provider.KeyFields[0]].Value == null ? null : Item;
        }

        public string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            // The display text uses the current culture through GetFormattedValue.
            return Item[Provider.TextField].GetFormattedValue();
        }

        public object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
        {
            return Item[Provider.KeyFields[0]].GetValue();
        }
    }
}
