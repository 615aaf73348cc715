<%@ Control Language="C#" AutoEventWireup="false" Inherits="PROJETO.Sidebar_Centro_de_Custo" %>
<ul class="menu">
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/PainelCentroCusto.aspx" Text="Painel" /></li>
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/ListaLancamentoCentroCusto.aspx" Text="Lançamentos" /></li>
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/LancamentoReceitaCCPage.aspx" Text="Nova receita" /></li>
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/ListaTranferenciaCentroCustoPage.aspx" Text="Transferências" /></li>
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/ContasaPagarCentroCustoPage.aspx" Text="Contas a pagar" /></li>
    <li><asp:HyperLink runat="server" NavigateUrl="~/Finaneiro/CentroCusto/CCRelatoriosPage.aspx" Text="Relatórios" /></li>
</ul>
