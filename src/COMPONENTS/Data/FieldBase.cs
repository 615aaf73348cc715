/*
 * Holds one named, typed field of a record and turns raw input into a value of that type. Text
 * arrives in the current culture and typed values arrive as they are. Both go through the static
 * ConvertValue, which SetValue uses and which DataAccessObject.ToSql also calls before writing a
 * SQL literal, so both sides agree on what counts as empty. SetValue stores the result, GetValue
 * hands it back unchanged, and the GetFormattedValue overloads turn it back into current-culture
 * text for display.
 */
using System;
using System.Globalization;

namespace COMPONENTS.Data
{
    /// <summary>
    /// Um campo de um item: nome, tipo e valor já convertido para o tipo.
    /// </summary>
    public class FieldBase
    {
        /// <summary>
        /// Name is what SetFieldValue puts into error messages, while records index fields by
        /// alias, and the two can differ.
        /// </summary>
        public string Name { get; private set; }
        public FieldType FieldType { get; private set; }
        /// <summary>
        /// Null until SetValue runs; after that it is null, an empty string, or whatever
        /// ConvertValue returned for the field type.
        /// </summary>
        public object Value { get; private set; }

        public FieldBase(string Name, FieldType FieldType)
        {
            this.Name = Name;
            this.FieldType = FieldType;
        }

        public object GetValue()
        {
            return Value;
        }

        /// <summary>
        /// Guarda o valor convertido para o tipo do campo; texto vazio vira nulo, menos em campos texto sem EmptyAsNull.
        /// </summary>
        public void SetValue(object Value, bool EmptyAsNull = false)
        {
            // If ConvertValue throws, the assignment never happens, so the previous Value stays.
            this.Value = ConvertValue(Value, FieldType);
            // Only a string input that converted to null gets the empty-string fallback, and only
            // in String and Memo fields. For example, "   " in a String field stores "", while
            // null or DBNull stores null, and "   " in an Int32 field also stores null.
            if (this.Value == null && !EmptyAsNull && Value is string && (FieldType == FieldType.String || FieldType == FieldType.Memo))
                this.Value = "";
        }

        public string GetFormattedValue()
        {
            // Null shows as an empty string; otherwise the current culture decides separators and
            // date layout.
            return Value == null ? "" : Convert.ToString(Value, CultureInfo.CurrentCulture);
        }

        public string GetFormattedValue(string Format)
        {
            // Numbers and DateTime take the format string. Bool and string are not IFormattable,
            // so they fall back to the plain overload and the format is ignored. Example: decimal
            // 1234.5 with "N2" gives 1,234.50 under an English culture.
            if (Value is IFormattable)
                return ((IFormattable)Value).ToString(Format, CultureInfo.CurrentCulture);
            return GetFormattedValue();
        }

        /// <summary>
        /// Converte um valor (texto na cultura atual ou já tipado) para o tipo do campo; vazio e DBNull viram nulo.
        /// </summary>
        public static object ConvertValue(object Value, FieldType Type)
        {
            if (Value == null || Value is DBNull) return null;
            // Only string input is trimmed and parsed; any other type goes through Convert, so an
            // already typed value keeps its value.
            string Text = Value as string;
            if (Text != null)
            {
                // Trimming only decides emptiness and feeds the parsers. The String and Memo
                // branch below converts the original Value, so " abc " is stored with its spaces.
                Text = Text.Trim();
                if (Text == "") return null;
            }
            // Text is parsed with the current culture: "1.234,56" becomes 1234.56 under a culture
            // that uses a comma as decimal separator, but fails under one that uses a period.
            CultureInfo Culture = CultureInfo.CurrentCulture;
            switch (Type)
            {
                case FieldType.Int32:
                    // Unparsable text throws FormatException, while a number outside the int range
                    // throws OverflowException; GeneralDataProviderItem.SetFieldValue catches only
                    // the former.
                    return Text != null ? int.Parse(Text, NumberStyles.Integer, Culture) : Convert.ToInt32(Value);
                case FieldType.Int64:
                    return Text != null ? long.Parse(Text, NumberStyles.Integer, Culture) : Convert.ToInt64(Value);
                case FieldType.Decimal:
                    return Text != null ? decimal.Parse(Text, NumberStyles.Number, Culture) : Convert.ToDecimal(Value);
                case FieldType.DateTime:
                    // Text is read in the current culture's day and month order; other types go
                    // through Convert.ToDateTime.
                    return Text != null ? DateTime.Parse(Text, Culture) : Convert.ToDateTime(Value);
                case FieldType.Bool:
                    if (Text == null) return Convert.ToBoolean(Value);
                    // Matching is case-insensitive after ToLowerInvariant, so "SIM" and "On" are
                    // true and "Não" is false. Anything else, such as "2", throws FormatException.
                    switch (Text.ToLowerInvariant())
                    {
                        case "1": case "true": case "s": case "sim": case "on": return true;
                        case "0": case "false": case "n": case "nao": case "não": case "off": return false;
                    }
                    throw new FormatException("Valor lógico inválido: " + Text);
                case FieldType.Binary:
                    // Binary values pass through untouched; only null, DBNull and blank text
                    // become null.
                    return Value;
                default:
                    // String, Memo and any other type become text in the current culture, so 1.5
                    // passed to a String field becomes "1,5" under a comma-decimal culture.
                    return Convert.ToString(Value, Culture);
            }
        }
    }
}
