<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.ListaLancamentoCentroCusto" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Controls/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Controls/Sidebar_Centro_de_Custo.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Lançamentos - Centro de Custo</title>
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
    <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10" OnInit="Grid_Init"
        OnNeedDataSource="Grid_NeedDataSource" OnItemCommand="Grid1_ItemCommand" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound">
        <MasterTableView DataKeyNames="LANC_ID">
            <Columns>
                <telerik:GridBoundColumn UniqueName="ColunNome" DataField="Nome" HeaderText="Nome" />
                <telerik:GridBoundColumn UniqueName="GridColumn_LANC_DESCRICAO" DataField="LANC_DESCRICAO" HeaderText="Descrição" />
                <telerik:GridBoundColumn UniqueName="GridColumn_LANC_TIPO" DataField="LANC_TIPO" HeaderText="Tipo" />
                <telerik:GridBoundColumn UniqueName="GridColumn_LANC_DATA" DataField="LANC_DATA" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
                <telerik:GridBoundColumn UniqueName="GridColumn_LANC_VALOR" DataField="LANC_VALOR" HeaderText="Valor" DataFormatString="{0:N2}" />
                <telerik:GridBoundColumn UniqueName="GridColumn_CAT_NOME" DataField="CAT_NOME" HeaderText="Categoria" />
                <telerik:GridBoundColumn UniqueName="GridColumn_CT_NOME" DataField="CT_NOME" HeaderText="Conta" />
                <telerik:GridButtonColumn UniqueName="GridColumn1" CommandName="GridColumn1" Text="Editar" />
                <telerik:GridButtonColumn UniqueName="GridColumn2" CommandName="GridColumn2" Text="Excluir" />
                <telerik:GridButtonColumn UniqueName="GridColumn3" CommandName="GridColumn3" Text="Recibo" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</telerik:RadAjaxPanel>
</div>
</div>
</form>
</body>
</html>
