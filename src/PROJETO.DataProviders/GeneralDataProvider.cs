/*
 * Wraps one SQLite table or view for the data pages. It builds SQL text from filters, order and
 * key values and runs it through DataAccessObject. Column names and types are read once per
 * connection string and table with a zero-row query, cached in a static dictionary shared by all
 * instances, and each item gets fresh fields built from that schema. The current record is set by
 * Locate, SelectItem, FindRecord or LocateRecordByRow and read through Item and the indexer.
 * Locate first lets the attached page fill the key parameters. Insert, update and delete write the
 * item's values as SQL literals, matched on KeyFields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using COMPONENTS.Data;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    /// <summary>
    /// Parâmetro de um índice: o campo cujo valor localiza o registro.
    /// </summary>
    public class DataProviderParameter
    {
        public FieldBase Parameter { get; private set; }

        public DataProviderParameter(FieldBase Parameter)
        {
            this.Parameter = Parameter;
        }
    }

    /// <summary>
    /// Acesso a uma tabela ou view: filtros, ordem, seleção paginada, registro atual, inclusão e alteração.
    /// </summary>
    public class GeneralDataProvider
    {
        /// <summary>
        /// Keyed by connection string, "|" and table name, so two databases with a table of the
        /// same name keep separate schemas; it is static, so every access goes through lock
        /// (Schemas).
        /// </summary>
        private static readonly Dictionary<string, KeyValuePair<string, FieldType>[]> Schemas = new Dictionary<string, KeyValuePair<string, FieldType>[]>();

        public DataAccessObject Dao { get; private set; }
        public string TableName { get; private set; }
        public string IndexName { get; private set; }
        public string[] KeyFields { get; private set; }
        public Dictionary<string, DataProviderParameter> Parameters { get; private set; }
        public GeneralDataPage Page { get; set; }
        public string TextField { get; set; }
        public Dictionary<string, string> RequiredFields { get; private set; }

        public string StartFilter { get; set; }
        public string InitialFilter { get; set; }
        public string FiltroAtual { get; set; }
        public string OrderBy { get; set; }

        private string SelectCommand;
        private string CountCommand;
        private GeneralDataProviderItem CurrentItem;
        /// <summary>
        /// Joined key literals of the last Locate; matching literals on the next call skip the
        /// query.
        /// </summary>
        private string LocatedKey;

        public GeneralDataProvider(DataAccessObject Dao, string TableName, string IndexName, params string[] KeyFields)
        {
            this.Dao = Dao;
            this.TableName = TableName;
            this.IndexName = IndexName;
            this.KeyFields = KeyFields;
            RequiredFields = new Dictionary<string, string>();
            Parameters = new Dictionary<string, DataProviderParameter>();
            // Each key name must be a column of the table, or Fields[Key] throws
            // KeyNotFoundException; the parameter gets a new field of that column's type.
            Dictionary<string, FieldBase> Fields = CreateItemFields();
            foreach (string Key in KeyFields)
                Parameters.Add(Key, new DataProviderParameter(new FieldBase(Key, Fields[Key].FieldType)));
        }

        /// <summary>
        /// Registro atual; vazio enquanto nenhum foi selecionado.
        /// </summary>
        public GeneralDataProviderItem Item
        {
            // Created lazily with every column empty, so reading Item before any selection, or
            // after a lookup that found nothing, gives empty fields instead of null.
            get { return CurrentItem ?? (CurrentItem = new GeneralDataProviderItem(CreateItemFields())); }
            set { CurrentItem = value; }
        }

        /// <summary>
        /// Campo do registro localizado pelos parâmetros que a página define.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Field")]
        public FieldBase this[string Alias]
        {
            get
            {
                // Runs on every read of a field, but queries only when the parameter values differ
                // from the last lookup.
                Locate();
                return Item[Alias];
            }
        }

        /// <summary>
        /// Localiza o registro dos parâmetros (o primeiro, quando não há parâmetros); só consulta de novo se os valores mudaram.
        /// </summary>
        public void Locate()
        {
            if (Page != null) Page.SetParametersValues(this);
            // Literal turns null and DBNull into NULL; for example key values 5 and "abc" give the
            // key 5§'abc'.
            string Key = string.Join("§", Parameters.Values.Select(p => Dao.Literal(p.Parameter.Value)));
            // A lookup that found nothing leaves CurrentItem null, so the same key is queried
            // again on the next call.
            if (CurrentItem != null && Key == LocatedKey) return;
            LocatedKey = Key;
            // With no parameters KeyWhere returns an empty string, so this reads the first row the
            // table yields.
            DataTable Table = Dao.Query("SELECT * FROM " + Dao.PoeColAspas(TableName) + KeyWhere(Parameters.ToDictionary(p => p.Key, p => p.Value.Parameter.Value)) + " LIMIT 1");
            CurrentItem = Table.Rows.Count > 0 ? ItemFromRow(Table.Rows[0]) : null;
        }

        public Dictionary<string, FieldBase> CreateItemFields()
        {
            KeyValuePair<string, FieldType>[] Schema;
            lock (Schemas)
            {
                string Key = Dao.ConnectionString + "|" + TableName;
                if (!Schemas.TryGetValue(Key, out Schema))
                {
                    // LIMIT 0 returns no rows, but the adapter still fills the table's columns
                    // with their .NET types.
                    DataTable Table = Dao.Query("SELECT * FROM " + Dao.PoeColAspas(TableName) + " LIMIT 0");
                    Schema = Table.Columns.Cast<DataColumn>().Select(c => new KeyValuePair<string, FieldType>(c.ColumnName, TypeOf(c.DataType))).ToArray();
                    Schemas[Key] = Schema;
                }
            }
            // New FieldBase objects on each call, so items built from the cached schema do not
            // share fields.
            return Schema.ToDictionary(f => f.Key, f => new FieldBase(f.Key, f.Value));
        }

        public FieldBase GetFieldByName(Dictionary<string, FieldBase> Fields, string Name)
        {
            return Fields.Values.FirstOrDefault(f => f.Name == Name);
        }

        /// <summary>
        /// Monta os comandos de seleção e contagem com os filtros e a ordem atuais.
        /// </summary>
        public void PrepareSelectCountCommands()
        {
            // Each non-blank filter is wrapped in parentheses before the AND join; "a = 1 OR b =
            // 2" with "c = 3" gives WHERE (a = 1 OR b = 2) AND (c = 3).
            string[] Filters = new[] { StartFilter, InitialFilter, FiltroAtual }.Where(f => !string.IsNullOrWhiteSpace(f)).Select(f => "(" + f + ")").ToArray();
            string Where = Filters.Length > 0 ? " WHERE " + string.Join(" AND ", Filters) : "";
            SelectCommand = "SELECT * FROM " + Dao.PoeColAspas(TableName) + Where + (string.IsNullOrWhiteSpace(OrderBy) ? "" : " ORDER BY " + OrderBy);
            // Same WHERE as the selection but without ORDER BY.
            CountCommand = "SELECT COUNT(*) FROM " + Dao.PoeColAspas(TableName) + Where;
        }

        public DataTable SelectAllItems()
        {
            PrepareSelectCountCommands();
            return Dao.Query(SelectCommand);
        }

        /// <summary>
        /// Uma página de registros; Count recebe o total que os filtros selecionam.
        /// </summary>
        public DataTable SelectItems(int PageIndex, int PageSize, ref int Count)
        {
            PrepareSelectCountCommands();
            // The total comes from a separate query run before the page query.
            Count = Convert.ToInt32(Dao.Scalar(CountCommand));
            // PageIndex starts at zero: PageIndex 2 with PageSize 10 gives LIMIT 10 OFFSET 20; a
            // PageSize of zero or less returns every row.
            return Dao.Query(SelectCommand + (PageSize > 0 ? " LIMIT " + PageSize + " OFFSET " + PageIndex * PageSize : ""));
        }

        /// <summary>
        /// Seleciona o registro da posição pedida como registro atual; nulo quando não há.
        /// </summary>
        public GeneralDataProviderItem SelectItem(int PageNumber, FormPositioningEnum Position)
        {
            PrepareSelectCountCommands();
            // For Last the offset is the count minus one; with zero rows that is -1, Math.Max
            // clamps it to 0 and the item comes back null. Any other position uses PageNumber as a
            // zero-based row offset.
            int Offset = Position == FormPositioningEnum.Last ? Convert.ToInt32(Dao.Scalar(CountCommand)) - 1 : PageNumber;
            DataTable Table = Dao.Query(SelectCommand + " LIMIT 1 OFFSET " + Math.Max(Offset, 0));
            CurrentItem = Table.Rows.Count > 0 ? ItemFromRow(Table.Rows[0]) : null;
            return CurrentItem;
        }

        public void LocateRecordByRow(DataRow Row)
        {
            CurrentItem = ItemFromRow(Row);
        }

        public void FindRecord(Dictionary<string, object> Keys)
        {
            // Each key in Keys must name a column, or KeyWhere throws KeyNotFoundException.
            DataTable Table = Dao.Query("SELECT * FROM " + Dao.PoeColAspas(TableName) + KeyWhere(Keys) + " LIMIT 1");
            CurrentItem = Table.Rows.Count > 0 ? ItemFromRow(Table.Rows[0]) : null;
        }

        public void Validate(GeneralDataProviderItem Item)
        {
            foreach (KeyValuePair<string, string> Required in RequiredFields)
            {
                object Value = Item[Required.Key].Value;
                // Text with only spaces counts as empty; a non-text value such as 0 passes.
                if (Value == null || (Value is string && ((string)Value).Trim() == ""))
                    Item.Errors.Add(Required.Key, "O campo " + Required.Value + " é obrigatório.");
            }
        }

        /// <summary>
        /// Inclui o registro com os campos preenchidos; a chave gerada volta ao item.
        /// </summary>
        public void InsertItem(GeneralDataProviderItem Item)
        {
            // Fields without a value are left out of the column list, so those columns take
            // whatever the database assigns.
            FieldBase[] Fields = Item.Fields.Values.Where(f => f.Value != null).ToArray();
            // Execute appends SELECT last_insert_rowid(), so Id is the rowid of this insert.
            long Id = Dao.Execute("INSERT INTO " + Dao.PoeColAspas(TableName) + " (" + string.Join(", ", Fields.Select(f => Dao.PoeColAspas(f.Name))) + ") VALUES (" + string.Join(", ", Fields.Select(f => Dao.Literal(f.Value))) + ")");
            // The id is copied back only for a single-column key left empty by the caller.
            if (KeyFields.Length == 1 && Item[KeyFields[0]].Value == null)
                Item[KeyFields[0]].SetValue(Id);
        }

        public void UpdateItem(GeneralDataProviderItem Item)
        {
            // Every non-key field is written, nulls included, so an empty field sets its column to
            // NULL.
            FieldBase[] Fields = Item.Fields.Values.Where(f => !KeyFields.Contains(f.Name)).ToArray();
            Dao.Execute("UPDATE " + Dao.PoeColAspas(TableName) + " SET " + string.Join(", ", Fields.Select(f => Dao.PoeColAspas(f.Name) + " = " + Dao.Literal(f.Value))) + KeyWhere(KeyFields.ToDictionary(k => k, k => Item[k].Value)));
        }

        public void DeleteItem(GeneralDataProviderItem Item)
        {
            Dao.Execute("DELETE FROM " + Dao.PoeColAspas(TableName) + KeyWhere(KeyFields.ToDictionary(k => k, k => Item[k].Value)));
        }

        private string KeyWhere(Dictionary<string, object> Keys)
        {
            if (Keys.Count == 0) return "";
            Dictionary<string, FieldBase> Fields = CreateItemFields();
            // Values are converted to the column's type before Literal; for an Int64 key the text
            // "42" becomes 42, not '42'.
            return " WHERE " + string.Join(" AND ", Keys.Select(k => Dao.PoeColAspas(k.Key) + " = " + Dao.Literal(FieldBase.ConvertValue(k.Value, Fields[k.Key].FieldType))));
        }

        private GeneralDataProviderItem ItemFromRow(DataRow Row)
        {
            GeneralDataProviderItem Result = new GeneralDataProviderItem(CreateItemFields());
            foreach (FieldBase Field in Result.Fields.Values)
                if (Row.Table.Columns.Contains(Field.Name)) Field.SetValue(Row[Field.Name]);
            return Result;
        }

        /// <summary>
        /// .NET column type to FieldType: double and float map to Decimal, short and byte to Int32,
        /// and anything not listed, string included, to String.
        /// </summary>
        private static FieldType TypeOf(Type Type)
        {
            if (Type == typeof(long)) return FieldType.Int64;
            if (Type == typeof(int) || Type == typeof(short) || Type == typeof(byte)) return FieldType.Int32;
            if (Type == typeof(decimal) || Type == typeof(double) || Type == typeof(float)) return FieldType.Decimal;
            if (Type == typeof(DateTime)) return FieldType.DateTime;
            if (Type == typeof(bool)) return FieldType.Bool;
            if (Type == typeof(byte[])) return FieldType.Binary;
            return FieldType.String;
        }
    }
}
