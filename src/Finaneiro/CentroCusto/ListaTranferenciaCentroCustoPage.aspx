<%@ Page Language="C#" AutoEventWireup="false" Inherits="PROJETO.DataPages.ListaTranferenciaCentroCustoPage" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="~/Controls/Header_Secretaria.ascx" %>
<%@ Register TagPrefix="uc" TagName="Sidebar" Src="~/Controls/Sidebar_Centro_de_Custo.ascx" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Transferências - Centro de Custo</title>
    <script type="text/javascript" src="../../Scripts/Projeto.js"></script>
</head>
<body>
<form id="Form1" runat="server">
<uc:Header ID="gvLayoutHeader" runat="server" />
<div class="layout">
<uc:Sidebar ID="gvLayoutSidebar" runat="server" />
<div class="conteudo">
<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
    <h1><telerik:RadLabel ID="Label1" runat="server" Text="Transferências do centro de custo" /></h1>
    <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" AllowSorting="true" PageSize="10" OnInit="Grid_Init" OnPreRender="Grid1_PreRender"
        OnNeedDataSource="Grid_NeedDataSource" OnItemCommand="Grid1_ItemCommand" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound">
        <MasterTableView DataKeyNames="TF_ID">
            <Columns>
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="TF_DESCRICAO" HeaderText="Descrição" />
                <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="TF_DATA" HeaderText="Data" DataFormatString="{0:dd/MM/yyyy}" />
                <telerik:GridBoundColumn UniqueName="GridColumn3" DataField="FANCONTAORIGEM" HeaderText="Conta origem" />
                <telerik:GridBoundColumn UniqueName="GridColumn4" DataField="FANCONTADESTINO" HeaderText="Conta destino" />
                <telerik:GridBoundColumn UniqueName="GridColumn8" DataField="TF_VALOR" HeaderText="Valor" DataFormatString="{0:N2}" />
                <telerik:GridButtonColumn UniqueName="GridColumn9" CommandName="GridColumn9" Text="Editar" />
                <telerik:GridButtonColumn UniqueName="GridColumn10" CommandName="GridColumn10" Text="Excluir" />
            </Columns>
        </MasterTableView>
    </telerik:RadGrid>
</telerik:RadAjaxPanel>
</div>
</div>
</form>
</body>
</html>
