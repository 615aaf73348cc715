namespace PROJETO
{
    /// <summary>
    /// Menu lateral com os links das páginas do centro de custo (o conteúdo está no .ascx).
    /// </summary>
    public partial class Sidebar_Centro_de_Custo : System.Web.UI.UserControl
    {
    }
}
