/*
 * Shows a read-only, paged Telerik RadGrid (Grid1) of transfer rows and sends the user to other
 * pages through row commands. Each grid load calls InitializeGridData, which limits rows to those
 * whose TF_CC_ORIGEM or TF_CC_DESTINO equals EnvironmentVariable.LoggedObsUser and sorts newest
 * first. Grid_NeedDataSource then asks ListaTransf_CCProvider for one page of rows. A row command
 * narrows the provider filter to the clicked row's data keys, selects that row, and for
 * GridColumn9 or GridColumn10 queues a client Navigate script that carries the row's TF_ID.
 * InitializeAlias copies the current record's columns into typed page fields and into the
 * provider's AliasVariables dictionary, which validation and grid loading read.
 */
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System;
using System.Data;
using System.Collections;
using System.Globalization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using System.Linq;

using Telerik.Web.UI;


namespace PROJETO.DataPages
{
    public partial class ListaTranferenciaCentroCustoPage : GeneralDataPage
    {

        #region Page Settings
        /// <summary>
        /// Every property in this region returns a constant that overrides the GeneralDataPage
        /// base; the permission flags make the page view-only, since CanEdit, CanInsert and
        /// CanDelete return false while CanView returns true.
        /// </summary>
        public override string FormID
        {
            get { return "36495"; }
        }

        public override string TableName
        {
            get { return "TB_TRANSFERENCIA"; }
        }

        public override string DatabaseName
        {
            get { return "bririvik_castelo"; }
        }

        public override string PageName
        {
            get { return "ListaTranferenciaCentroCustoPage.aspx"; }
        }

        public override string ProjectID
        {
            get { return "25BD3B22"; }
        }

        public override string TableParameters
        {
            get { return "false"; }
        }

        /// <summary>
        /// OnInit and ClearFields read this false value to choose DisableEnableContros(false).
        /// </summary>
        public override bool PageInsert
        {
            get { return false; }
        }

        public override bool CanEdit
        {
            get { return false; }
        }

        public override bool CanInsert
        {
            get { return false; }
        }

        public override bool CanDelete
        {
            get { return false; }
        }

        public override bool CanView
        {
            get { return true; }
        }

        public override bool OpenInEditMode
        {
            get { return false; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Set by CreateProvider; it supplies MainProvider for the form record,
        /// ListaTransf_CCProvider for Grid1 and the AliasVariables dictionary that InitializeAlias
        /// fills.
        /// </summary>
        protected PROJETO.DataProviders.PrvListaTranferenciaCentroCustoPageProvider PageProvider;

        public override void CreateProvider()
        {
            PageProvider = new PROJETO.DataProviders.PrvListaTranferenciaCentroCustoPageProvider(this);
        }

        private void InitializePageContent()
        {
        }

        /// <summary>
        /// Moves back to the first page and drops the bound rows, so Rebind raises NeedDataSource
        /// and the rows are loaded again from the provider with the current filter.
        /// </summary>
        public override void GridRebind()
        {
            this.Grid1.CurrentPageIndex = 0;
            Grid1.DataSource = null;
            Grid1.Rebind();

        }

        #endregion

        #region Event Methods

        /// <summary>
        /// Hides the column header only when the grid has no rows and no insert row is open; an
        /// empty grid that has an insert row keeps its header so the editors have column titles.
        /// </summary>
        protected void Grid1_PreRender(object sender, EventArgs e)
        {

            if (Grid1.MasterTableView.Items.Count == 0)
            {

                if (Grid1.MasterTableView.IsItemInserted)
                {
                    Grid1.ShowHeader = true;
                }
                else
                {
                    Grid1.ShowHeader = false;
                }
            }
            else
            {
                Grid1.ShowHeader = true;
            }
        }

        /// <summary>
        /// AjaxPanel must be set before base.OnInit so the base page and later handlers can queue
        /// response scripts on MainAjaxPanel.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            this.AjaxPanel = MainAjaxPanel;

            // On postbacks the client is told to run InitializeClient 100 ms after the partial
            // response arrives, so client setup runs again after each round trip.
            if (this.IsPostBack)
             {
                 this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
             }

            // A request with no referrer, such as a URL typed straight into the browser, is sent
            // to the start page and base.OnInit is skipped; Response.Redirect with one argument
            // also ends the current response.
            if (HttpContext.Current.Request.UrlReferrer == null)
            {
                HttpContext.Current.Response.Redirect(Utility.StartPageName);
            }
            else
            {
                
                if (!this.PageInsert)
                    this.DisableEnableContros(false);
                base.OnInit(e);
            }
        }

        /// <summary>
        /// The state check has an empty body, so this call only refreshes the alias fields and
        /// AliasVariables from Item.
        /// </summary>
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
            if (PageState != FormStateEnum.Normal && this.IsPostBack)
            {
            }
            InitializeAlias(Item);
        }

        /// <summary>
        /// In Normal state the blank item from GetDataProviderItem is replaced by the main
        /// provider's record at PageNumber; in any other state the blank item is kept. With
        /// validation on, aliases are rebuilt before Validate so validation sees the current
        /// values; insert state also calls FillAuxiliarTables first.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);
            if (PageState != FormStateEnum.Normal)
            {
            }
            else
            {
                Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
            }
            if (EnableValidation)
            {
                InitializeAlias(Item);
                if (PageState == FormStateEnum.Insert)
                {
                    FillAuxiliarTables();
                }
                PageProvider.Validate(Item);

            }
            // Errors from the selected or validated item are added to the page error list, which
            // the callers check.
            if (Item != null)
                PageErrors.Add(Item.Errors);
            return Item;
        }

        public override void DefineMask()
        {

        }

        public override void DefineStartScripts()
        {
        }

        /// <summary>
        /// No controls are toggled, so the calls from OnInit, ClearFields and PageEdit have no
        /// effect on this page.
        /// </summary>
        public override void DisableEnableContros(bool Action)
        {
        }

        /// <summary>
        /// The empty branch means no fields are cleared; only the enable state is chosen, disabled
        /// in Normal state because PageInsert is false.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields)
        {
            if (ShouldClearFields)
            {
            }
            if (!this.PageInsert && this.PageState == FormStateEnum.Normal)
                this.DisableEnableContros(false);
            else
                this.DisableEnableContros(true);
        }

        public override void ShowInitialValues()
        {
        }

        /// <summary>
        /// Controls are enabled before the base edit logic runs.
        /// </summary>
        public override void PageEdit()
        {
        this.DisableEnableContros(true);
            base.PageEdit();
        }

        /// <summary>
        /// Escapes angle brackets so any markup in Label1 is shown as literal text; for example
        /// "&lt;b&gt;" becomes "&amp;lt;b&amp;gt;".
        /// </summary>
        public override void ShowFormulas()
        {
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
        }

        /// <summary>
        /// InitializePageContent is empty, so this passes Item unchanged to the base
        /// implementation.
        /// </summary>
        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializePageContent();
            base.DefinePageContent(Item);
        }

        /// <summary>
        /// The fields below hold typed copies of the current record's columns. Only InitializeAlias
        /// sets them, and each falls back to 0, an empty string or null when its column can't be
        /// read.
        /// </summary>
        public long TF_IDField = default(long);

        public string TF_DESCRICAOField = "";

        public DateTime? TF_DATAField = default(DateTime?);

        public long TF_CT_ORIGEMField = default(long);

        public long TF_CT_DESTINOField = default(long);

        public double TF_VALORField = default(double);

        public DateTime? TF_DATA_HORA_INCLUSAOField = default(DateTime?);

        public long CAT_IDField = default(long);

        public long mesReferenciaField = default(long);

        public long anoReferenciaField = default(long);

        public string CriadoPorField = "";

        public DateTime? AtualizadoEmField = default(DateTime?);

        public string AtualizadoPorField = "";

        public long GC_IDField = default(long);

        public long TF_CC_ORIGEMField = default(long);

        public long TF_CC_DESTINOField = default(long);

        // Page Alias for Database Fields
        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // A new dictionary is created on each call; without it the Add calls at the end would
            // throw on duplicate keys the second time aliases are built.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            // Each column is read in its own try block, so a missing column, a null item or text
            // that doesn't parse resets only that field to its default, and the rest are still
            // read.
            try
            {
                if (Item != null)
                {
                    // The formatted text is parsed with CurrentCulture, so it has to match the
                    // number format of the request's culture; text such as "" or "abc" throws and
                    // the catch sets 0.
                    this.TF_IDField = long.Parse(Item["TF_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_IDField = default(long);
                }
            }
            catch
            {
                this.TF_IDField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_DESCRICAOField = Item["TF_DESCRICAO"].GetFormattedValue();
                }
                else
                {
                    this.TF_DESCRICAOField = "";
                }
            }
            catch
            {
                this.TF_DESCRICAOField = "";
            }
            try
            {
                if (Item != null)
                {
                    // An empty formatted date makes DateTime.Parse throw a FormatException, so a
                    // record with no date leaves TF_DATAField null instead of a default date.
                    this.TF_DATAField = DateTime.Parse(Item["TF_DATA"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_DATAField = default(DateTime?);
                }
            }
            catch
            {
                this.TF_DATAField = default(DateTime?);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_CT_ORIGEMField = long.Parse(Item["TF_CT_ORIGEM"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_CT_ORIGEMField = default(long);
                }
            }
            catch
            {
                this.TF_CT_ORIGEMField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_CT_DESTINOField = long.Parse(Item["TF_CT_DESTINO"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_CT_DESTINOField = default(long);
                }
            }
            catch
            {
                this.TF_CT_DESTINOField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    // Parsing with CurrentCulture means that under a culture with a comma as
                    // decimal mark, text "150,75" gives 150.75; text that doesn't parse leaves 0.
                    this.TF_VALORField = double.Parse(Item["TF_VALOR"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_VALORField = default(double);
                }
            }
            catch
            {
                this.TF_VALORField = default(double);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_DATA_HORA_INCLUSAOField = DateTime.Parse(Item["TF_DATA_HORA_INCLUSAO"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_DATA_HORA_INCLUSAOField = default(DateTime?);
                }
            }
            catch
            {
                this.TF_DATA_HORA_INCLUSAOField = default(DateTime?);
            }
            try
            {
                if (Item != null)
                {
                    this.CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.CAT_IDField = default(long);
                }
            }
            catch
            {
                this.CAT_IDField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.mesReferenciaField = default(long);
                }
            }
            catch
            {
                this.mesReferenciaField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.anoReferenciaField = default(long);
                }
            }
            catch
            {
                this.anoReferenciaField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else
                {
                    this.CriadoPorField = "";
                }
            }
            catch
            {
                this.CriadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    this.AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.AtualizadoEmField = default(DateTime?);
                }
            }
            catch
            {
                this.AtualizadoEmField = default(DateTime?);
            }
            try
            {
                if (Item != null)
                {
                    this.AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else
                {
                    this.AtualizadoPorField = "";
                }
            }
            catch
            {
                this.AtualizadoPorField = "";
            }
            try
            {
                if (Item != null)
                {
                    this.GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.GC_IDField = default(long);
                }
            }
            catch
            {
                this.GC_IDField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_CC_ORIGEMField = long.Parse(Item["TF_CC_ORIGEM"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_CC_ORIGEMField = default(long);
                }
            }
            catch
            {
                this.TF_CC_ORIGEMField = default(long);
            }
            try
            {
                if (Item != null)
                {
                    this.TF_CC_DESTINOField = long.Parse(Item["TF_CC_DESTINO"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    this.TF_CC_DESTINOField = default(long);
                }
            }
            catch
            {
                this.TF_CC_DESTINOField = default(long);
            }


            // The dictionary gets 17 entries: one per field above, keyed by the field name, plus
            // the page itself under "BasePage". Numbers and dates are boxed when added, so later
            // changes to the fields are not seen by the dictionary until this method runs again.
            this.PageProvider.AliasVariables.Add("TF_IDField", this.TF_IDField);
            this.PageProvider.AliasVariables.Add("TF_DESCRICAOField", this.TF_DESCRICAOField);
            this.PageProvider.AliasVariables.Add("TF_DATAField", this.TF_DATAField);
            this.PageProvider.AliasVariables.Add("TF_CT_ORIGEMField", this.TF_CT_ORIGEMField);
            this.PageProvider.AliasVariables.Add("TF_CT_DESTINOField", this.TF_CT_DESTINOField);
            this.PageProvider.AliasVariables.Add("TF_VALORField", this.TF_VALORField);
            this.PageProvider.AliasVariables.Add("TF_DATA_HORA_INCLUSAOField", this.TF_DATA_HORA_INCLUSAOField);
            this.PageProvider.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
            this.PageProvider.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            this.PageProvider.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("GC_IDField", this.GC_IDField);
            this.PageProvider.AliasVariables.Add("TF_CC_ORIGEMField", this.TF_CC_ORIGEMField);
            this.PageProvider.AliasVariables.Add("TF_CC_DESTINOField", this.TF_CC_DESTINOField);
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }

        /// <summary>
        /// Server commands are all passed to the local command handler without any filtering.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        /// <summary>
        /// Only "Grid1" is handled; any other id returns null. The provider's current item is
        /// reused when there is one, so values from an earlier selection stay on it unless
        /// overwritten.
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            GeneralDataProviderItem Item = null;
            switch (GridId)
            {
                case @"Grid1":
                    if (this.PageProvider.ListaTransf_CCProvider.DataProvider.Item == null)
                    {
                        Item = PageProvider.ListaTransf_CCProvider.GetDataProviderItem();
                    }
                    else
                    {
                        Item = PageProvider.ListaTransf_CCProvider.DataProvider.Item;
                    }
                    // Relation fields are set before the five grid columns are copied from
                    // GridData, so the copied values win over any that the relation step writes to
                    // the same fields.
                    this.PageProvider.ListaTransf_CCProvider.RaiseSetRelationFields(this.PageProvider.ListaTransf_CCProvider, Item);
                    Item.SetFieldValue(Item["TF_DESCRICAO"], PageProvider.ListaTransf_CCProvider.GridData["TF_DESCRICAO"]);
                    Item.SetFieldValue(Item["TF_DATA"], PageProvider.ListaTransf_CCProvider.GridData["TF_DATA"]);
                    Item.SetFieldValue(Item["FANCONTAORIGEM"], PageProvider.ListaTransf_CCProvider.GridData["FANCONTAORIGEM"]);
                    Item.SetFieldValue(Item["FANCONTADESTINO"], PageProvider.ListaTransf_CCProvider.GridData["FANCONTADESTINO"]);
                    Item.SetFieldValue(Item["TF_VALOR"], PageProvider.ListaTransf_CCProvider.GridData["TF_VALOR"]);
                    // Provider aliases are rebuilt from the updated item before Validate so the
                    // validation rules read the new values.
                    PageProvider.ListaTransf_CCProvider.InitializeAlias(Item);
                    if (EnableValidation)
                    {
                        PageProvider.ListaTransf_CCProvider.Validate(Item);
                    }
                    break;
            }
            return Item;
        }

        /// <summary>
        /// The insert button, the edit column and the delete column are each hidden when
        /// PageOperations doesn't allow that action.
        /// </summary>
        public override void setGridPerm()
        {
            if (!PageOperations.AllowInsert)
            {
                this.Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }
            if (this.Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
            {
                this.Grid1.Columns[0].Visible = false;
            }
            // The delete column is recognized only when it is the last column and is a
            // GridButtonColumn whose CommandName is exactly "Delete".
            if (this.Grid1.Columns.Count > 0 && this.Grid1.Columns[this.Grid1.Columns.Count - 1] is GridButtonColumn && ((GridButtonColumn)this.Grid1.Columns[this.Grid1.Columns.Count - 1]).CommandName == "Delete" && !PageOperations.AllowDelete)
            {

                this.Grid1.Columns[this.Grid1.Columns.Count - 1].Visible = false;

            }
        }

        /// <summary>
        /// Runs only for items that are in edit mode. The first column's header width switches
        /// between 20 and 70 pixels: 20 becomes 70 when the column is visible, and any other width
        /// is set back to 20.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        {
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
                {
                    if (Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20) && Grid1.Columns[0].Visible)
                    {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
                    }
                    else
                    {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
                    }
                }
                //control will be the GridEditFormItem if the grid has nested templated/form edit
                GridEditableItem Item = (GridEditableItem)e.Item;
                TextBox TextBoxControl;
                RadDatePicker RadDateTimePickerControl;
                // update the editor only when grid is in edit/insert mode, when the Edit link is pressed for that column
                TextBoxControl = ((GridTextBoxColumnEditor)Item.EditManager.GetColumnEditor("GridColumn1")).TextBoxControl;
                TextBoxControl.Width = Unit.Pixel(78);
                RadDateTimePickerControl = ((GridDateTimeColumnEditor)Item.EditManager.GetColumnEditor("GridColumn2")).PickerControl;
                RadDateTimePickerControl.Width = Unit.Pixel(78);
                // The date editor gets a day/month/year mask of length 10, the same as the 10
                // characters of "dd/MM/yyyy", and its blur handler and isGrid attribute are set
                // before ApplyMasks.
                PROJETO.Mask.SetMask(RadDateTimePickerControl.DateInput, "dd/MM/yyyy", 10, false);
                RadDateTimePickerControl.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                RadDateTimePickerControl.DateInput.Attributes.Add("isGrid", "true");
                ApplyMasks(RadDateTimePickerControl.DateInput);
                TextBoxControl = ((GridTextBoxColumnEditor)Item.EditManager.GetColumnEditor("GridColumn3")).TextBoxControl;
                TextBoxControl.Width = Unit.Pixel(78);
                TextBoxControl = ((GridTextBoxColumnEditor)Item.EditManager.GetColumnEditor("GridColumn4")).TextBoxControl;
                TextBoxControl.Width = Unit.Pixel(78);
                TextBoxControl = ((GridTextBoxColumnEditor)Item.EditManager.GetColumnEditor("GridColumn8")).TextBoxControl;
                TextBoxControl.Width = Unit.Pixel(78);
                // The GridColumn8 value mask is 11 characters long, the same as the mask pattern's
                // length, and it gets the same blur and isGrid setup as the date editor.
                PROJETO.Mask.SetMask(TextBoxControl, "99999999,99", 11, true);
                TextBoxControl.Attributes.Add("onblur", "OnMaskBlur();");
                TextBoxControl.Attributes.Add("isGrid", "true");
                ApplyMasks(TextBoxControl);

                // Called after all editors are configured so that any further handling of the
                // created item sees the final widths and masks.
                GridItemCreatedFinished(sender, e);
            }
        }

        /// <summary>
        /// Hides the page-size combo box and its label in the pager, so users can move between
        /// pages but can't change how many rows a page shows.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        {
            if ((e.Item is GridPagerItem))
            {
                GridPagerItem pager = (GridPagerItem)e.Item;
                RadComboBox pageSizeCombo = (RadComboBox)pager.FindControl("PageSizeComboBox");
                pageSizeCombo.Visible = false;

                Label changePageSizeLabel = (Label)pager.FindControl("ChangePageSizeLabel");
                changePageSizeLabel.Visible = false;

            }
        }

        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = (RadGrid)source;

            // Opening an insert row first closes any rows being edited, so edit and insert forms
            // are never open at the same time.
            if (e.CommandName == "InitInsert")
            {
                Grid.MasterTableView.ClearEditItems();
            }

            // Filtering shows the header, where the filter row sits, and hides the group panel,
            // footer and status bar.
            if (e.CommandName == "Filter")
            {
                Grid.MasterTableView.ShowHeader = true;
                Grid.ShowGroupPanel = false;
                Grid.ShowFooter = false;
                Grid.ShowStatusBar = false;
            }

            // Starting an edit closes an open insert row in the same table view.
            if (e.CommandName == "Edit")
            {
                e.Item.OwnerTableView.IsItemInserted = false;
            }

            // Collapses every other expanded row, so at most one row stays expanded after the
            // command.
            if (e.CommandName == "ExpandCollapse")
            {
                foreach (GridItem item in e.Item.OwnerTableView.Items)
                {
                    if (item.Expanded && item != e.Item)
                    { item.Expanded = false; }
                }
            }

            // Export commands turn off paging and ignore paging in the export settings, so the
            // export covers all rows, and the file opens in a new window.
            if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
            {
                Grid.AllowPaging = false;
                Grid.ExportSettings.IgnorePaging = true;
                Grid.ExportSettings.OpenInNewWindow = true;
            }
            // Only commands on existing data rows get here; insert rows and the Cancel, Update and
            // Insert commands are left to the dedicated grid handlers.
            if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && !(e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
            {
                PROJETO.DataProviders.GeneralGridProvider provider = GetGridProvider(Grid);
                Hashtable values = new Hashtable();
                GridDataItem dataItem = (GridDataItem)e.Item;
                // A numeric CommandArgument is taken as a row index and points the command at that
                // row of the owner table instead of the row that raised it.
                if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
                {
                    int RowIndex = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out RowIndex))
                        dataItem = e.Item.OwnerTableView.Items[RowIndex];
                }
                dataItem.ExtractValues(values);
                // The user restriction from InitializeGridData is placed on the provider filter
                // first, and the key conditions built below are ANDed onto it.
                this.InitializeGridData(Grid);

                // inicio if filtro
                string str_filtro = "";
                // Builds one condition per data key, each ending in " AND ". The value is read
                // under the field alias when the key has one, or under the key name when it
                // doesn't. With the single key TF_ID and value 42, the string is the quoted
                // column, " = ", the SQL literal for 42, then " AND ".
                Dictionary<string, FieldBase> SelectValues = provider.DataProvider.CreateItemFields();
                foreach (string str_key in dataItem.OwnerTableView.DataKeyNames)
                {
                    if (provider.DataProvider.Item.GetFieldAliasByFieldName(str_key) != "")
                        values[provider.DataProvider.Item.GetFieldAliasByFieldName(str_key)] = dataItem.GetDataKeyValue(str_key);
                    else
                        values[str_key] = dataItem.GetDataKeyValue(str_key);
                    FieldBase field = provider.DataProvider.GetFieldByName(SelectValues, str_key);
                    FieldType fieldType = (field != null) ? field.FieldType : FieldType.String;
                    if (provider.DataProvider.Item.GetFieldAliasByFieldName(str_key) != "")
                        str_filtro += String.Format("{0} = {1} AND ", Dao.PoeColAspas(str_key), Dao.ToSql(values[provider.DataProvider.Item.GetFieldAliasByFieldName(str_key)].ToString(), fieldType));
                    else
                        str_filtro += String.Format("{0} = {1} AND ", Dao.PoeColAspas(str_key), Dao.ToSql(values[str_key].ToString(), fieldType));
                }
                // The last five characters, the trailing " AND ", are cut off. An existing filter
                // is wrapped in parentheses so the key conditions narrow it without changing how
                // its own AND and OR terms group.
                if (str_filtro.Length > 0)
                {
                    if (String.IsNullOrEmpty(provider.DataProvider.FiltroAtual))
                        provider.DataProvider.FiltroAtual = str_filtro.Substring(0, str_filtro.Length - 5); //all except last "AND"
                    else
                        provider.DataProvider.FiltroAtual = String.Format("({0}) AND {1}", provider.DataProvider.FiltroAtual, str_filtro.Substring(0, str_filtro.Length - 5));
                }
                // fim filtro

                provider.SelectItem(this, Grid.ID, values);
                // After the provider has selected the clicked row, these two column commands read
                // its TF_ID to build the target URL.
                switch (e.CommandName)
                {
                    case "GridColumn9":
                        {
                            try
                            {
                                String strQueryString ;

                                // The {ParamTranf} placeholder is replaced with TF_ID converted to
                                // Int32; an id outside the Int32 range or a null value throws, and
                                // the outer catch reports the error on the page. Failures while
                                // queuing the Navigate script are ignored.
                                strQueryString = ResolveUrl("~/Finaneiro/CentroCusto/TransferenciaCCPage.aspx?ParamTranf={ParamTranf}");
                                strQueryString = strQueryString.Replace("{ParamTranf}", Convert.ToInt32(provider.DataProvider.Item["TF_ID"].GetValue()).ToString());

                                try
                                {
                                    AjaxPanel.ResponseScripts.Add("Navigate('" + strQueryString + "', true, null, { Modal: false, Center: false });");
                                }
                                catch (Exception)
                                {
                                }
                            }
                            catch (Exception ex)
                            {
                                PageErrors.Add("Error", ex.Message);
                                ShowErrors();
                            }

                            break;
                        }
                    case "GridColumn10":
                        {
                            try
                            {
                                String strQueryString ;

                                // Works the same way as the GridColumn9 case, with the
                                // {ParamTF_ID} placeholder and a different target page.
                                strQueryString = ResolveUrl("~/Finaneiro/Processos/Processo_Excluir_Transferencia.aspx?ParamTF_ID={ParamTF_ID}");
                                strQueryString = strQueryString.Replace("{ParamTF_ID}", Convert.ToInt32(provider.DataProvider.Item["TF_ID"].GetValue()).ToString());

                                try
                                {
                                    AjaxPanel.ResponseScripts.Add("Navigate('" + strQueryString + "', true, null, { Modal: false, Center: false });");
                                }
                                catch (Exception)
                                {
                                }
                            }
                            catch (Exception ex)
                            {
                                PageErrors.Add("Error", ex.Message);
                                ShowErrors();
                            }

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Moving to another record closes all edit rows and any insert row, so no open editor
        /// keeps values from the record that was left.
        /// </summary>
        public override void RefreshOnNavigation()
        {
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
        }

        /// <summary>
        /// Removes the Between and NotBetween options from the filter menu. The index moves forward
        /// only when nothing was removed, because RemoveAt moves the next item into the same slot;
        /// for items A, Between, NotBetween, B, index 1 is checked twice before B moves up to it.
        /// </summary>
        protected void Grid_Init(object sender, EventArgs e)
        {
            RadGrid Grid = (RadGrid)sender;
            GridFilterMenu menu = Grid.FilterMenu;
            int i = 0;

            while (i < menu.Items.Count)
            {
                if (menu.Items[i].Value == "Between" ||
                    menu.Items[i].Value == "NotBetween")
                {
                    menu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        /// <summary>
        /// The restriction filter and the default order are set first; any column sort the user
        /// picked then replaces that order, and the provider returns only the rows of the current
        /// page.
        /// </summary>
        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int totalCount = 0;
            RadGrid Grid = (RadGrid)source;
            this.InitializeGridData(Grid);
            if (Grid.MasterTableView.SortExpressions.Count > 0)
            {

                String orderExpression = "";
                foreach (GridSortExpression ord in Grid.MasterTableView.SortExpressions)
                {
                    // Each sort adds the quoted column, its direction and ", "; Remove cuts the
                    // final two characters, so sorts on two columns give "col1 ASC, col2 DESC".
                    orderExpression = orderExpression + GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(ord.FieldName) + " " + ord.SortOrderAsString() + ", ";
                }

                GetGridProvider(Grid).DataProvider.OrderBy = orderExpression.Remove(orderExpression.Length - 2);
            }
            Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref totalCount);
            // The total row count returned through ref lets the pager show every page even though
            // only one page of rows is bound.
            Grid.VirtualItemCount = totalCount;

        }

        /// <summary>
        /// A non-null PageErrors on the provider cancels the update and keeps the row in edit mode
        /// with the errors shown; otherwise the grid reloads and the form is shown again at the
        /// current record.
        /// </summary>
        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem Item = (GridEditableItem)e.Item;
            RadGrid Grid = (RadGrid)source;

            Tuple<Hashtable, Hashtable> values = FillGridValues(Item, Grid);

            GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values.Item1), values.Item2);

            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
            {
                Grid.DataSource = null;
                Grid.Rebind();
                base.PageShow(FormPositioningEnum.Current,true,false,false);
            }


        }

        /// <summary>
        /// The values come straight from the insert row's editors, with no data keys added; on
        /// error the insert row stays open and the provider's errors are copied to the page.
        /// </summary>
        protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem Item = (GridEditableItem)e.Item;
            RadGrid Grid = (RadGrid)source;

            Hashtable values = new Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(values, Item);
            GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values));

            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                 
                base.PageShow(FormPositioningEnum.Current,true,false,false);


        }

        /// <summary>
        /// Deletes only the row that raised the command; the form is refreshed only when the
        /// provider reports no errors.
        /// </summary>
        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = (RadGrid)source;
            DeleteGrid(Grid, false, (GridEditableItem)e.Item);
            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                base.PageShow(FormPositioningEnum.Current,true,false,false);
        }

        public override void DeleteChildItens()
        {
            base.DeleteChildItens();
        }

        /// <summary>
        /// For a single row, deleting starts at that row's index and both loops stop after one
        /// deletion. For all rows, the grid is reset to the first page and every row on the page is
        /// deleted, then it is reloaded, repeating until it is empty or an error has been added to
        /// PageErrors.
        /// </summary>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {
            int intitemIndex = 0;


            if (!DeleteAllItems)
                intitemIndex = SingleItem.ItemIndex;
            else
            {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }

            while (Grid.Items.Count != 0 && PageErrors.Count == 0)
            {
                // Rows are deleted in index order; Items doesn't change until the Rebind below, so
                // the indexes stay valid during the loop.
                for (int i = intitemIndex; Grid.MasterTableView.Items.Count > i; i++)
                {
                    Tuple<Hashtable, Hashtable> values = FillGridValues(Grid.MasterTableView.Items[i], Grid);
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
                    if (GetGridProvider(Grid).PageErrors != null)
                        PageErrors.Add(GetGridProvider(Grid).PageErrors);
                    if (!DeleteAllItems)
                        break;
                }
                Grid.DataSource = null;
                if (DeleteAllItems)
                    Grid.CurrentPageIndex = 0;
                // Items.Count is still the count from before the reload, so a value of 1 means the
                // deleted row was alone on its page; for example, deleting the only row on page
                // index 3 moves the grid to index 2.
                if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)
                    Grid.CurrentPageIndex -= 1;
                Grid.Rebind();
                if (!DeleteAllItems)
                    break;
            }
        }

        /// <summary>
        /// Retrieve the KeyValue from a child Item table in a Grid, and return a Tuple with this item values
        /// </summary>
        /// <param name="editableItem">The item to reference the values</param>
        /// <param name="Grid">The parent Grid of the item</param>
        /// <returns></returns>
        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
        {
            // values starts as the editor values and keyValues as a copy of it; for rows that
            // already exist, each data key is added to values under its column name only when
            // missing, and written to keyValues under the provider field alias whose field Name
            // matches the key, replacing any editor value there.
            Hashtable values = new Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(values, editableItem);

            Hashtable keyValues = values.Clone() as Hashtable;
            if ((!(editableItem is GridDataInsertItem) && !(editableItem is GridEditFormInsertItem)))
            {
                foreach (string key in Grid.MasterTableView.DataKeyNames)
                {
                    var fieldAlias = GetGridProvider(Grid).DataProvider.Item.Fields
                                            .Where(f => f.Value.Name == key)
                                            .Select(f => f.Key)
                                            .FirstOrDefault();
                    if (!values.ContainsKey(key)) 
                        values.Add(key, editableItem.GetDataKeyValue(key));

                    if (!keyValues.ContainsKey(fieldAlias))
                    {
                        keyValues.Add(fieldAlias, editableItem.GetDataKeyValue(key));
                    }
                    else
                    {
                        keyValues[fieldAlias] = editableItem.GetDataKeyValue(key);
                    }                    
                }
            }
            return new Tuple<Hashtable, Hashtable>(values, keyValues);
        }

        /// <summary>
        /// Create a auxiliar DataReader filtered for the especific relation inside the DetailGrid
        /// </summary>
        /// <param name="Grid">The DetailGrid</param>
        private void InitializeGridData(RadGrid Grid)
        {
            // Only Grid1 gets a filter and an order. An existing filter is kept in parentheses and
            // the user restriction is ANDed onto it, so each call wraps the filter left by the
            // previous one.
            switch (Grid.ID)
            {
                case "Grid1":
                    {
                        try
                        {
                            if (GetGridProvider(Grid).DataProvider.FiltroAtual != null && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
                            {
                                GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND ((" +
                                        Dao.PoeColAspas("TF_CC_ORIGEM") + " = " + Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Decimal, true) + " " + 
                                        ") or " + Dao.PoeColAspas("TF_CC_DESTINO") + " = " + Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Decimal, true) + ")";
                            }
                            else
                            {
                                // With no existing filter, the filter matches rows where either
                                // TF_CC_ORIGEM or TF_CC_DESTINO equals LoggedObsUser, written as a
                                // decimal SQL literal.
                                GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + Dao.PoeColAspas("TF_CC_ORIGEM") + " = " +
                                    Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Decimal, true) + " " +
                                    ") or " + Dao.PoeColAspas("TF_CC_DESTINO") + " = " +
                                    Dao.ToSql(EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Decimal, true);
                            }
                        }
                        catch
                        {
                            // If building the filter throws, for example when LoggedObsUser is
                            // null and ToString fails, the always-false condition makes the grid
                            // show no rows.
                            GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                        }
                        // Newest inclusion time comes first unless NeedDataSource replaces this
                        // with a user sort.
                        GetGridProvider(Grid).DataProvider.OrderBy = @"[TF_DATA_HORA_INCLUSAO] Desc";
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps grid ids to providers; Grid1 is the only grid known, and any other id gets null.
        /// </summary>
        public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case @"Grid1":
                    return PageProvider.ListaTransf_CCProvider;

            }

            return null;
        }

        #endregion

    }
}
