/*
 * Defines the record type shared by pages and providers, and the error list they pass around. A
 * record keeps the field dictionary it is given, indexed by alias, plus its own ErrorList.
 * SetFieldValue converts a value into a field and turns a format failure into an entry in that
 * list instead of an exception. GeneralGridProvider.Save checks that list before writing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public enum FormPositioningEnum
    {
        Current,
        Last
    }

    /// <summary>
    /// Erros de validação ou de operação: campo (ou "Error") e mensagem.
    /// </summary>
    public class ErrorList : List<KeyValuePair<string, string>>
    {
        public void Add(string Field, string Message)
        {
            // Duplicate keys are allowed, so one field can carry several messages.
            Add(new KeyValuePair<string, string>(Field, Message));
        }

        public void Add(ErrorList Errors)
        {
            // A null list is ignored.
            if (Errors != null) AddRange(Errors);
        }
    }

    /// <summary>
    /// Um registro de um provider: campos por nome (alias) e os erros achados nele.
    /// </summary>
    public class GeneralDataProviderItem
    {
        public Dictionary<string, FieldBase> Fields { get; private set; }
        public ErrorList Errors { get; private set; }

        public GeneralDataProviderItem(Dictionary<string, FieldBase> Fields)
        {
            // The given dictionary is kept, not copied, so changes through either reference show
            // in both.
            this.Fields = Fields;
            Errors = new ErrorList();
        }

        public FieldBase this[string Alias]
        {
            // An unknown alias throws KeyNotFoundException.
            get { return Fields[Alias]; }
        }

        public void SetFieldValue(FieldBase Field, object Value, bool EmptyAsNull = false)
        {
            try
            {
                // Only FormatException is turned into an error; OverflowException or any other
                // failure from conversion propagates. On failure the field keeps its previous
                // value.
                Field.SetValue(Value, EmptyAsNull);
            }
            catch (FormatException)
            {
                Errors.Add(Field.Name, "Valor inválido no campo " + Field.Name + ".");
            }
        }

        public string GetFieldAliasByFieldName(string FieldName)
        {
            // Returns the first alias, in dictionary enumeration order, whose field Name matches,
            // or an empty string when none does.
            return Fields.Where(f => f.Value.Name == FieldName).Select(f => f.Key).FirstOrDefault() ?? "";
        }
    }
}
