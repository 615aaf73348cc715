<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.PainelCentroCusto" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Controls/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Controls/Sidebar_Centro_de_Custo.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Painel - Centro de Custo</title>
    <script type="text/javascript" src="../../Scripts/Projeto.js"></script>
</head>
<body>
<form id="Form1" runat="server">
<uc:Header ID="gvLayoutHeader" runat="server" />
<div class="layout">
<uc:Sidebar ID="gvLayoutSidebar" runat="server" />
<div class="conteudo">
<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
    <h1><telerik:RadLabel ID="Label5" runat="server" /></h1>
    <asp:Repeater ID="Repeater1" runat="server">
        <ItemTemplate>
            <table class="formulario">
                <tr><td>Entrada:</td><td>R$ <telerik:RadLabel ID="Label28" runat="server" /></td></tr>
                <tr><td>Saída:</td><td>R$ <telerik:RadLabel ID="Label31" runat="server" /></td></tr>
                <tr><td>Saldo:</td><td>R$ <telerik:RadLabel ID="Label33" runat="server" /></td></tr>
            </table>
        </ItemTemplate>
    </asp:Repeater>
</telerik:RadAjaxPanel>
</div>
</div>
</form>
</body>
</html>
