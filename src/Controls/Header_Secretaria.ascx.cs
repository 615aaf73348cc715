namespace PROJETO
{
    /// <summary>
    /// Cabeçalho das páginas do centro de custo (o conteúdo está no .ascx).
    /// </summary>
    public partial class Header_Secretaria : System.Web.UI.UserControl
    {
    }
}
