<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.LancamentoReceitaCCPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Controls/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Controls/Sidebar_Centro_de_Custo.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Nova receita - Centro de Custo</title>
    <script type="text/javascript" src="../../Scripts/Projeto.js"></script>
</head>
<body>
<form id="Form1" runat="server">
<uc:Header ID="gvLayoutHeader" runat="server" />
<div class="layout">
<uc:Sidebar ID="gvLayoutSidebar" runat="server" />
<div class="conteudo">
<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
    <h1><telerik:RadLabel ID="Label1" runat="server" /></h1>
    Mês: <telerik:RadTextBox ID="TXTMes" runat="server" ReadOnly="true" Width="40px" />
    <table class="formulario">
        <tr><td><telerik:RadLabel ID="Label2" runat="server" Text="Descrição" /></td>
            <td><telerik:RadTextBox ID="RadTextBox1" runat="server" Width="300px" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label31" runat="server" Text="Grupo" /> <telerik:RadLabel ID="Label36" runat="server" Text="*" /></td>
            <td><telerik:RadComboBox ID="GC_ID" runat="server" AutoPostBack="true" OnItemsRequested="___GC_ID_OnItemsRequested" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label3" runat="server" Text="Categoria" /> <telerik:RadLabel ID="Label35" runat="server" Text="*" /></td>
            <td><telerik:RadComboBox ID="ComboBox1" runat="server" ClientFields="GC_ID" OnItemsRequested="___ComboBox1_OnItemsRequested" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label5" runat="server" Text="Data" /> <telerik:RadLabel ID="Label37" runat="server" Text="*" /></td>
            <td><telerik:RadDatePicker ID="DPData" runat="server" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label7" runat="server" Text="Conta" /> <telerik:RadLabel ID="Label33" runat="server" Text="*" /></td>
            <td><telerik:RadComboBox ID="CT_ID" runat="server" OnItemsRequested="___CT_ID_OnItemsRequested" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label6" runat="server" Text="Forma de pagamento" /> <telerik:RadLabel ID="Label34" runat="server" Text="*" /></td>
            <td><telerik:RadComboBox ID="ComboBox4" runat="server" OnItemsRequested="___ComboBox4_OnItemsRequested" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label9" runat="server" Text="Valor" /> <telerik:RadLabel ID="Label39" runat="server" Text="*" /></td>
            <td><telerik:RadTextBox ID="RadTextBox2" runat="server" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label32" runat="server" Text="Data recebido" /> <telerik:RadLabel ID="Label23" runat="server" Text="*" /></td>
            <td><telerik:RadDatePicker ID="DatePicker2" runat="server" /></td></tr>
        <tr><td></td><td><telerik:RadCheckBox ID="RadCheckBox2" runat="server" AutoPostBack="true" Text="Ofertante é correntista" /></td></tr>
        <tr><td><telerik:RadLabel ID="Label26" runat="server" Text="Membro" /><telerik:RadLabel ID="Label10" runat="server" Text="Correntista" /></td>
            <td><telerik:RadComboBox ID="ComboBox5" runat="server" OnItemsRequested="___ComboBox5_OnItemsRequested" />
                <telerik:RadComboBox ID="CBCorrentista" runat="server" OnItemsRequested="___CBCorrentista_OnItemsRequested" /></td></tr>
        <tr><td></td><td><telerik:RadButton ID="Salvar" runat="server" Text="Salvar" CommandName="Save" /></td></tr>
    </table>
    <telerik:RadLabel ID="labError" runat="server" CssClass="erro" />
    <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" AllowFilteringByColumn="true" PageSize="10" OnInit="Grid_Init"
        OnNeedDataSource="Grid_NeedDataSource" OnItemCommand="Grid1_ItemCommand" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound">
        <MasterTableView DataKeyNames="LANC_ID">
            <Columns>
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="Nome" HeaderText="Nome" />
                <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="CAT_NOME" HeaderText="Categoria" />
                <telerik:GridBoundColumn UniqueName="GridColumn3" DataField="LANC_DATA" HeaderText="Data" DataType="System.DateTime" DataFormatString="{0:dd/MM/yyyy}" />
                <telerik:GridBoundColumn UniqueName="GridColumn4" DataField="LANC_VALOR" HeaderText="Valor" DataType="System.Decimal" DataFormatString="{0:N2}" />
                <telerik:GridBoundColumn UniqueName="GridColumn5" DataField="forma_pagamento" HeaderText="Forma de pagamento" />
                <telerik:GridButtonColumn UniqueName="GridColumn6" CommandName="GridColumn6" Text="Editar" />
                <telerik:GridButtonColumn UniqueName="GridColumn7" CommandName="GridColumn7" Text="Excluir" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</telerik:RadAjaxPanel>
</div>
</div>
</form>
</body>
</html>
