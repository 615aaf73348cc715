using System.Globalization;
using System.Linq;
using System.Text;
using System.Web.UI.WebControls;

namespace PROJETO
{
    /// <summary>
    /// Máscaras de campos: "99999999,99" (NUMBER) formata número com as casas decimais da máscara;
    /// "99/99/9999" põe os dígitos do texto nas posições da máscara.
    /// </summary>
    public static class Mask
    {
        public static string ApplyMask(string Text, string MaskText, string Type)
        {
            if (Type == "NUMBER")
            {
                decimal Value;
                if (!decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out Value)) return Text;
                int Decimals = MaskText.Contains(",") ? MaskText.Length - MaskText.LastIndexOf(',') - 1 : 0;
                return Value.ToString("F" + Decimals, CultureInfo.CurrentCulture);
            }
            string Digits = new string(Text.Where(char.IsDigit).ToArray());
            StringBuilder Result = new StringBuilder();
            int Next = 0;
            foreach (char MaskChar in MaskText)
            {
                if (Next >= Digits.Length) break;
                Result.Append(char.IsLetterOrDigit(MaskChar) ? Digits[Next++] : MaskChar);
            }
            return Result.ToString();
        }

        /// <summary>
        /// Guarda a máscara no controle, para ApplyMasks no servidor e OnMaskBlur no navegador.
        /// </summary>
        public static void SetMask(WebControl Control, string MaskText, int Length, bool IsNumber)
        {
            Control.Attributes["Mask"] = MaskText;
            Control.Attributes["MaskType"] = IsNumber ? "NUMBER" : "TEXT";
            Control.Attributes["maxlength"] = Length.ToString(CultureInfo.InvariantCulture);
        }
    }
}
