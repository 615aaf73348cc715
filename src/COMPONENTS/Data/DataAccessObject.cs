using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace COMPONENTS.Data
{
    /// <summary>
    /// Acesso ao banco SQLite: monta nomes e valores em SQL e executa consultas e comandos.
    /// </summary>
    public class DataAccessObject
    {
        public string ConnectionString { get; private set; }

        public DataAccessObject(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;
        }

        /// <summary>
        /// Põe o nome da coluna entre colchetes.
        /// </summary>
        public string PoeColAspas(string Column)
        {
            return "[" + Column + "]";
        }

        /// <summary>
        /// Escreve o valor (texto na cultura atual) como literal SQL do tipo; vazio vira NULL, menos texto sem EmptyAsNull.
        /// </summary>
        public string ToSql(string Value, FieldType Type, bool EmptyAsNull = false)
        {
            object Converted = FieldBase.ConvertValue(Value, Type);
            if (Converted == null)
                return (!EmptyAsNull && Value != null && (Type == FieldType.String || Type == FieldType.Memo)) ? "''" : "NULL";
            return Literal(Converted);
        }

        /// <summary>
        /// Literal SQL de um valor já tipado.
        /// </summary>
        public string Literal(object Value)
        {
            if (Value == null || Value is DBNull) return "NULL";
            if (Value is DateTime) return "'" + ((DateTime)Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            if (Value is bool) return (bool)Value ? "1" : "0";
            if (Value is byte[]) return "X'" + string.Concat(((byte[])Value).Select(b => b.ToString("X2"))) + "'";
            if (Value is string) return "'" + ((string)Value).Replace("'", "''") + "'";
            return Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        public DataTable Query(string Sql)
        {
            using (SqliteConnection Connection = Open())
            using (SqliteCommand Command = new SqliteCommand(Sql, Connection))
            using (SqliteDataAdapter Adapter = new SqliteDataAdapter(Command))
            {
                DataTable Table = new DataTable();
                Table.Locale = CultureInfo.CurrentCulture;
                Adapter.Fill(Table);
                return Table;
            }
        }

        public object Scalar(string Sql)
        {
            using (SqliteConnection Connection = Open())
            using (SqliteCommand Command = new SqliteCommand(Sql, Connection))
                return Command.ExecuteScalar();
        }

        /// <summary>
        /// Executa o comando; devolve o último id inserido.
        /// </summary>
        public long Execute(string Sql)
        {
            using (SqliteConnection Connection = Open())
            using (SqliteCommand Command = new SqliteCommand(Sql + "; SELECT last_insert_rowid();", Connection))
                return Convert.ToInt64(Command.ExecuteScalar());
        }

        private SqliteConnection Open()
        {
            SqliteConnection Connection = new SqliteConnection(ConnectionString);
            Connection.Open();
            return Connection;
        }
    }
}
