using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using COMPONENTS.Data;

namespace PROJETO
{
    public static class Utility
    {
        public const string StartPageName = "~/Finaneiro/CentroCusto/PainelCentroCusto.aspx";

        /// <summary>
        /// Um usuário conectado pode ver as páginas.
        /// </summary>
        public static bool CheckAllowView(Page Page)
        {
            return EnvironmentVariable.LoggedObsUser != null;
        }

        public static bool StringConverterToBool(string Value)
        {
            return (FieldBase.ConvertValue(Value, FieldType.Bool) as bool?) ?? false;
        }

        /// <summary>
        /// Enter passa ao próximo campo do formulário.
        /// </summary>
        public static void SetControlTabOnEnter(WebControl Control)
        {
            Control.Attributes["onkeydown"] = "if (event.keyCode == 13) { var f = event.target.form.elements; for (var i = 0; i < f.length - 1; i++) if (f[i] == event.target) { f[i + 1].focus(); break; } return false; }";
        }

        public static RadComboBoxDataItem FindComboBoxItem(IEnumerable<RadComboBoxDataItem> Items, string Value)
        {
            return Items.FirstOrDefault(i => i.Value == Value);
        }
    }

    public static class ServerValidation
    {
        /// <summary>
        /// Falso para nulo, texto vazio e zero (o valor dos aliases sem registro).
        /// </summary>
        public static bool CheckNotEmpty(object Value)
        {
            string Text = System.Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
            return !string.IsNullOrWhiteSpace(Text) && Text != "0";
        }
    }
}
