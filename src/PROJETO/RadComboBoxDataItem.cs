/// <summary>
/// Item fixo de um combo (texto e valor), das listas ComboBoxNItems dos providers.
/// </summary>
public class RadComboBoxDataItem
{
    public string Text { get; set; }
    public string Value { get; set; }

    public RadComboBoxDataItem(string Text, string Value)
    {
        this.Text = Text;
        this.Value = Value;
    }
}

namespace ASP
{
    /// <summary>
    /// Tipo da aplicação que as páginas citam; só para compilar (não há Global.asax: no Mono ele não compila com esta base).
    /// </summary>
    public class global_asax : System.Web.HttpApplication
    {
    }
}
