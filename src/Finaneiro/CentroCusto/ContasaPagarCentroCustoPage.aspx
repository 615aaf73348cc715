<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.ContasaPagarCentroCustoPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Controls/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Controls/Sidebar_Centro_de_Custo.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Contas a pagar - Centro de Custo</title>
    <script type="text/javascript" src="../../Scripts/Projeto.js"></script>
</head>
<body>
<form id="Form1" runat="server">
<uc:Header ID="gvLayoutHeader" runat="server" />
<div class="layout">
<uc:Sidebar ID="gvLayoutSidebar" runat="server" />
<div class="conteudo">
<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
    <h1>Contas a pagar</h1>
</telerik:RadAjaxPanel>
</div>
</div>
</form>
</body>
</html>
