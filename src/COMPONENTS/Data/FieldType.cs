namespace COMPONENTS.Data
{
    /// <summary>
    /// Tipo de dado de um campo: decide como o valor é lido, formatado e escrito em SQL.
    /// </summary>
    public enum FieldType
    {
        Binary,
        Bool,
        DateTime,
        Decimal,
        Int32,
        Int64,
        Memo,
        String
    }

    /// <summary>
    /// Estado do formulário da página.
    /// </summary>
    public enum FormStateEnum
    {
        Normal,
        Insert,
        Edit
    }
}
