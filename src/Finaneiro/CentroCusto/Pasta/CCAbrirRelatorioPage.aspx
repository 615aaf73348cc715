<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.CCAbrirRelatorioPage" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Abrir relatório - Centro de Custo</title>
    <script type="text/javascript" src="../../../Scripts/Projeto.js"></script>
</head>
<body>
<form id="Form1" runat="server">
<div class="conteudo">
<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
    <h1><telerik:RadLabel ID="Label1" runat="server" Text="Relatório de lançamentos" /></h1>
    <table class="formulario">
        <tr><td><telerik:RadLabel ID="Label2" runat="server" Text="Ano" /></td>
            <td><telerik:RadTextBox ID="RadTextBox1" runat="server" Width="60px" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label3" runat="server" Text="Mês" /></td>
            <td><telerik:RadComboBox ID="ComboBox1" runat="server" OnItemsRequested="___ComboBox1_OnItemsRequested" /></td></tr>
        <tr><td></td><td><telerik:RadButton ID="Button1" runat="server" Text="Abrir relatório" OnClick="___Button1_OnClick" /></td></tr>
    </table>
</telerik:RadAjaxPanel>
</div>
</form>
</body>
</html>
