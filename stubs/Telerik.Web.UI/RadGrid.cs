// Stand-in for Telerik's RadGrid (see Controls.cs): raises NeedDataSource, renders its rows by its columns, pages
// by VirtualItemCount/PageSize, sorts by header click, shows a filter row where filtering is on, and raises
// ItemCommand for its button columns with the row's DataKeyNames values. Rows are kept in ViewState between
// postbacks, so a command on a row needs no new query.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public enum GridKnownFunction
    {
        NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan,
        GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull
    }

    public enum GridSortOrder { Ascending, Descending }

    public enum GridCommandItemDisplay { None, Top }

    public class GridSortExpression
    {
        public string FieldName { get; set; }
        public GridSortOrder SortOrder { get; set; }

        public string SortOrderAsString()
        {
            return SortOrder == GridSortOrder.Descending ? "DESC" : "ASC";
        }
    }

    public class GridSortExpressionCollection : List<GridSortExpression> { }

    public class RadMenuItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// The filter functions that the filter row offers.
    /// </summary>
    public class GridFilterMenu
    {
        public List<RadMenuItem> Items { get; private set; }

        public GridFilterMenu()
        {
            Items = Enum.GetNames(typeof(GridKnownFunction)).Select(n => new RadMenuItem { Text = n, Value = n }).ToList();
        }
    }

    public class GridExportSettings
    {
        public bool IgnorePaging { get; set; }
        public bool OpenInNewWindow { get; set; }
    }

    public abstract class GridColumn
    {
        public string UniqueName { get; set; }
        public string HeaderText { get; set; }
        public bool Visible { get; set; }
        public bool AllowFiltering { get; set; }
        public string SortExpression { get; set; }
        public TableItemStyle HeaderStyle { get; private set; }
        public GridKnownFunction CurrentFilterFunction { get; set; }
        public string CurrentFilterValue { get; set; }

        protected GridColumn()
        {
            Visible = true;
            AllowFiltering = true;
            HeaderStyle = new TableItemStyle();
            CurrentFilterValue = "";
        }

        public string ColumnType
        {
            get { return GetType().Name; }
        }

        internal abstract string CellText(object DataItem);
    }

    public class GridEditableColumn : GridColumn
    {
        private string dataField;

        public string DataField
        {
            get { return dataField; }
            set { dataField = value; if (SortExpression == null) SortExpression = value; }
        }

        [TypeConverter(typeof(DataTypeConverter))]
        public Type DataType { get; set; }
        public string DataFormatString { get; set; }

        public GridEditableColumn()
        {
            DataType = typeof(string);
        }

        public string GetActiveDataField()
        {
            return DataField;
        }

        internal override string CellText(object DataItem)
        {
            object Value = DataBinder.Eval(DataItem, DataField);
            if (Value == null || Value is DBNull) return "";
            return string.IsNullOrEmpty(DataFormatString) ? Convert.ToString(Value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, DataFormatString, Value);
        }
    }

    public class GridBoundColumn : GridEditableColumn { }

    /// <summary>
    /// A column's DataType named in the markup, such as "System.DateTime".
    /// </summary>
    public class DataTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return Type.GetType((string)value, true);
        }
    }

    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }
        public string Text { get; set; }

        public GridButtonColumn()
        {
            AllowFiltering = false;
        }

        internal override string CellText(object DataItem)
        {
            return Text;
        }
    }

    public class GridEditCommandColumn : GridButtonColumn { }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public GridColumn FindByUniqueName(string UniqueName)
        {
            return this.FirstOrDefault(c => c.UniqueName == UniqueName);
        }
    }

    public abstract class GridColumnEditorBase { }

    public class GridTextBoxColumnEditor : GridColumnEditorBase
    {
        public TextBox TextBoxControl { get; set; }
    }

    public class GridDateTimeColumnEditor : GridColumnEditorBase
    {
        public RadDatePicker PickerControl { get; set; }
    }

    /// <summary>
    /// Editors of a row in edit mode; the stand-in grid is a listing and has no edit mode.
    /// </summary>
    public class GridEditManager
    {
        /// <summary>
        /// Telerik returns the column's editor for a row in edit mode, but this stub always throws
        /// NotSupportedException, because it has no edit mode.
        /// </summary>
        public GridColumnEditorBase GetColumnEditor(string UniqueName)
        {
            throw new NotSupportedException("A grade não tem modo de edição.");
        }
    }

    /// <summary>
    /// A row of the grid; its cells are reached by the column's UniqueName.
    /// </summary>
    public class GridItem : TableRow, INamingContainer
    {
        private readonly Dictionary<string, TableCell> CellsByColumn = new Dictionary<string, TableCell>();

        public GridTableView OwnerTableView { get; internal set; }
        public int ItemIndex { get; internal set; }
        public bool Expanded { get; set; }

        /// <summary>
        /// Telerik reports whether the row is being edited, but here the value is always false.
        /// </summary>
        public bool IsInEditMode
        {
            get { return false; }
        }

        public TableCell this[string ColumnUniqueName]
        {
            get { return CellsByColumn[ColumnUniqueName]; }
        }

        internal TableCell AddCell(string ColumnUniqueName)
        {
            TableCell Cell = new TableCell();
            Cells.Add(Cell);
            if (ColumnUniqueName != null) CellsByColumn[ColumnUniqueName] = Cell;
            return Cell;
        }
    }

    public class GridHeaderItem : GridItem { }

    public class GridFilteringItem : GridItem { }

    public class GridPagerItem : GridItem { }

    public class GridEditableItem : GridItem
    {
        internal object[] KeyValues = new object[0];
        internal string[] Texts = new string[0];

        public GridEditManager EditManager { get; private set; }

        public GridEditableItem()
        {
            EditManager = new GridEditManager();
        }

        public object GetDataKeyValue(string KeyName)
        {
            int Index = Array.IndexOf(OwnerTableView.DataKeyNames, KeyName);
            return Index < 0 ? null : KeyValues[Index];
        }

        /// <summary>
        /// The row's values by data field.
        /// </summary>
        public void ExtractValues(IDictionary Values)
        {
            // Telerik reads these values from the editors of an edited row. This stub instead
            // copies the cell texts that were formatted at binding. Texts is indexed like Columns,
            // so button columns leave a gap and only editable columns give an entry, keyed by
            // DataField.
            for (int i = 0; i < OwnerTableView.Columns.Count; i++)
            {
                GridEditableColumn Column = OwnerTableView.Columns[i] as GridEditableColumn;
                if (Column != null) Values[Column.DataField] = Texts[i];
            }
        }
    }

    public class GridDataItem : GridEditableItem { }

    public class GridDataInsertItem : GridDataItem { }

    public class GridEditFormInsertItem : GridEditableItem { }

    public class GridDataItemCollection : List<GridDataItem> { }

    public class GridItemEventArgs : EventArgs
    {
        public GridItem Item { get; private set; }

        public GridItemEventArgs(GridItem Item)
        {
            this.Item = Item;
        }
    }

    public class GridCommandEventArgs : GridItemEventArgs
    {
        public string CommandName { get; private set; }
        public object CommandArgument { get; private set; }
        public bool Canceled { get; set; }

        public GridCommandEventArgs(GridItem Item, string CommandName, object CommandArgument) : base(Item)
        {
            this.CommandName = CommandName;
            this.CommandArgument = CommandArgument;
        }
    }

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

    public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);

    /// <summary>
    /// The grid's table: columns, data keys, rows, sort and header.
    /// </summary>
    public class GridTableView
    {
        public GridTableView()
        {
            Columns = new GridColumnCollection();
            Items = new GridDataItemCollection();
            SortExpressions = new GridSortExpressionCollection();
            DataKeyNames = new string[0];
            ShowHeader = true;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridColumnCollection Columns { get; set; }

        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataKeyNames { get; set; }

        public GridDataItemCollection Items { get; internal set; }
        public GridSortExpressionCollection SortExpressions { get; private set; }
        public bool ShowHeader { get; set; }
        public bool IsItemInserted { get; set; }
        public GridCommandItemDisplay CommandItemDisplay { get; set; }
        public string FilterExpression { get; set; }

        /// <summary>
        /// Telerik takes every item out of edit mode here, but this stub's body is empty.
        /// </summary>
        public void ClearEditItems() { }

        public void ExtractValuesFromItem(IDictionary Values, GridEditableItem Item)
        {
            Item.ExtractValues(Values);
        }
    }

    [ParseChildren(true)]
    public class RadGrid : WebControl, IPostBackEventHandler, INamingContainer
    {
        private bool Bound;
        private bool RebindRequested;

        public RadGrid() : base(HtmlTextWriterTag.Div)
        {
            MasterTableView = new GridTableView();
            FilterMenu = new GridFilterMenu();
            ExportSettings = new GridExportSettings();
            PageSize = 10;
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView { get; set; }

        public GridFilterMenu FilterMenu { get; private set; }
        public GridExportSettings ExportSettings { get; private set; }
        public bool AllowPaging { get; set; }
        public bool AllowSorting { get; set; }
        public bool AllowFilteringByColumn { get; set; }
        public int PageSize { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowStatusBar { get; set; }
        public object DataSource { get; set; }

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridCommandEventHandler ItemCommand;
        public event GridItemEventHandler ItemCreated;
        public event GridItemEventHandler ItemDataBound;

        public GridColumnCollection Columns
        {
            get { return MasterTableView.Columns; }
        }

        public bool ShowHeader
        {
            get { return MasterTableView.ShowHeader; }
            set { MasterTableView.ShowHeader = value; }
        }

        public int CurrentPageIndex
        {
            get { return ViewState["CurrentPageIndex"] == null ? 0 : (int)ViewState["CurrentPageIndex"]; }
            set { ViewState["CurrentPageIndex"] = value; }
        }

        public int VirtualItemCount
        {
            get { return ViewState["VirtualItemCount"] == null ? 0 : (int)ViewState["VirtualItemCount"]; }
            set { ViewState["VirtualItemCount"] = value; }
        }

        /// <summary>
        /// The data rows: those bound in this request, or those kept from the last one.
        /// </summary>
        public GridDataItemCollection Items
        {
            get
            {
                if (!Bound && MasterTableView.Items.Count == 0 && ViewState["Rows"] != null)
                    foreach (object[] Row in (ArrayList)ViewState["Rows"])
                        MasterTableView.Items.Add(NewDataItem(MasterTableView.Items.Count, (object[])Row[0], (string[])Row[1]));
                return MasterTableView.Items;
            }
        }

        public void Rebind()
        {
            // Telerik's Rebind raises NeedDataSource and binds again at once. Here it only sets a
            // flag. OnPreRender then calls Bind, so any rows read between this call and PreRender
            // are still the old ones.
            RebindRequested = true;
        }

        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            if (ViewState["Sort"] != null)
                foreach (string Sort in (string[])ViewState["Sort"])
                    MasterTableView.SortExpressions.Add(new GridSortExpression { FieldName = Sort.Substring(1), SortOrder = Sort[0] == '-' ? GridSortOrder.Descending : GridSortOrder.Ascending });
            Hashtable Filters = (Hashtable)ViewState["Filters"];
            if (Filters != null)
                foreach (GridColumn Column in Columns)
                    if (Filters.ContainsKey(Column.UniqueName))
                    {
                        Pair Filter = (Pair)Filters[Column.UniqueName];
                        Column.CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), (string)Filter.First);
                        Column.CurrentFilterValue = (string)Filter.Second;
                    }
        }

        protected override object SaveViewState()
        {
            ViewState["Sort"] = MasterTableView.SortExpressions.Select(s => (s.SortOrder == GridSortOrder.Descending ? "-" : "+") + s.FieldName).ToArray();
            Hashtable Filters = new Hashtable();
            foreach (GridColumn Column in Columns)
                if (Column.CurrentFilterFunction != GridKnownFunction.NoFilter)
                    Filters[Column.UniqueName] = new Pair(Column.CurrentFilterFunction.ToString(), Column.CurrentFilterValue);
            ViewState["Filters"] = Filters;
            return base.SaveViewState();
        }

        /// <summary>
        /// Sort$field, Page$index, Filter$column and Row$index$command, from the links and buttons the grid renders.
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
            string[] Parts = eventArgument.Split('$');
            GridCommandEventArgs Args;
            switch (Parts[0])
            {
                case "Sort":
                    Args = new GridCommandEventArgs(NewItem<GridHeaderItem>(-1), "Sort", Parts[1]);
                    OnItemCommand(Args);
                    if (Args.Canceled) return;
                    GridSortExpression Current = MasterTableView.SortExpressions.FirstOrDefault(s => s.FieldName == Parts[1]);
                    MasterTableView.SortExpressions.Clear();
                    // This toggles only between ascending and descending: a column not yet sorted
                    // starts ascending. Telerik's default natural sort goes ascending, then
                    // descending, then unsorted. The stub also keeps a single sort expression, and
                    // never sorts the data itself.
                    MasterTableView.SortExpressions.Add(new GridSortExpression { FieldName = Parts[1], SortOrder = Current != null && Current.SortOrder == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.Ascending });
                    break;
                case "Page":
                    Args = new GridCommandEventArgs(NewItem<GridPagerItem>(-1), "Page", Parts[1]);
                    OnItemCommand(Args);
                    if (Args.Canceled) return;
                    CurrentPageIndex = int.Parse(Parts[1], CultureInfo.InvariantCulture);
                    break;
                case "Filter":
                    GridColumn Column = Columns.FindByUniqueName(Parts[1]);
                    // Only the posted value is stored on the column. The posted function travels
                    // only in the command argument, so CurrentFilterFunction and FilterExpression
                    // are not updated by the stub. Telerik applies the chosen filter to the column
                    // and to the table view itself.
                    Column.CurrentFilterValue = Page.Request.Form[UniqueID + "$flt$" + Column.UniqueName] ?? "";
                    string Function = Page.Request.Form[UniqueID + "$fltfn$" + Column.UniqueName] ?? GridKnownFunction.NoFilter.ToString();
                    Args = new GridCommandEventArgs(NewItem<GridFilteringItem>(-1), "Filter", new Pair(Function, Column.UniqueName));
                    OnItemCommand(Args);
                    if (Args.Canceled) return;
                    CurrentPageIndex = 0;
                    break;
                case "Row":
                    OnItemCommand(new GridCommandEventArgs(Items[int.Parse(Parts[1], CultureInfo.InvariantCulture)], Parts[2], ""));
                    return;
            }
            RebindRequested = true;
        }

        protected virtual void OnItemCommand(GridCommandEventArgs e)
        {
            if (ItemCommand != null) ItemCommand(this, e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            if (!Page.IsPostBack || RebindRequested || ViewState["Rows"] == null) Bind();
            base.OnPreRender(e);
            BuildTable();
        }

        private void Bind()
        {
            DataSource = null;
            if (NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
            MasterTableView.Items = new GridDataItemCollection();
            ArrayList Rows = new ArrayList();
            if (DataSource is IListSource) DataSource = ((IListSource)DataSource).GetList();
            // Every row of DataSource is rendered as given. Telerik pages and sorts the data
            // source itself unless custom paging or sorting is on. This stub does neither, so the
            // NeedDataSource handler must return only the current page, in order. VirtualItemCount
            // is used only to count pager links.
            foreach (object DataItem in (IEnumerable)DataSource ?? new object[0])
            {
                object[] Keys = MasterTableView.DataKeyNames.Select(k => DataBinder.Eval(DataItem, k)).Select(v => v is DBNull ? null : v).ToArray();
                string[] Texts = Columns.Select(c => c.CellText(DataItem)).ToArray();
                MasterTableView.Items.Add(NewDataItem(Rows.Count, Keys, Texts));
                Rows.Add(new object[] { Keys, Texts });
            }
            ViewState["Rows"] = Rows;
            Bound = true;
        }

        private GridDataItem NewDataItem(int Index, object[] Keys, string[] Texts)
        {
            GridDataItem Item = NewItem<GridDataItem>(Index);
            Item.KeyValues = Keys;
            Item.Texts = Texts;
            return Item;
        }

        private T NewItem<T>(int Index) where T : GridItem, new()
        {
            return new T { OwnerTableView = MasterTableView, ItemIndex = Index };
        }

        /// <summary>
        /// Header, filter row, data rows and pager as a table, raising ItemCreated and ItemDataBound.
        /// </summary>
        private void BuildTable()
        {
            Controls.Clear();
            Table Grid = new Table { CssClass = "rgMasterTable" };
            Controls.Add(Grid);
            GridColumn[] Visible = Columns.Where(c => c.Visible).ToArray();
            if (ShowHeader)
            {
                GridHeaderItem Header = NewItem<GridHeaderItem>(-1);
                foreach (GridColumn Column in Visible)
                {
                    TableCell Cell = Header.AddCell(Column.UniqueName);
                    Cell.ApplyStyle(Column.HeaderStyle);
                    GridSortExpression Sort = MasterTableView.SortExpressions.FirstOrDefault(s => s.FieldName == Column.SortExpression);
                    string Caption = HttpUtility.HtmlEncode(Column.HeaderText) + (Sort == null ? "" : Sort.SortOrder == GridSortOrder.Ascending ? " &#9650;" : " &#9660;");
                    Cell.Text = AllowSorting && !string.IsNullOrEmpty(Column.SortExpression) ? Link("Sort$" + Column.SortExpression, Caption) : Caption;
                }
                AddItem(Grid, Header, false);
            }
            if (AllowFilteringByColumn)
            {
                GridFilteringItem Filter = NewItem<GridFilteringItem>(-1);
                foreach (GridColumn Column in Visible)
                {
                    TableCell Cell = Filter.AddCell(Column.UniqueName);
                    if (Column.AllowFiltering) Cell.Text = FilterInputs(Column);
                }
                AddItem(Grid, Filter, false);
            }
            foreach (GridDataItem Item in Items)
            {
                for (int i = 0; i < Columns.Count; i++)
                {
                    if (!Columns[i].Visible) continue;
                    TableCell Cell = Item.AddCell(Columns[i].UniqueName);
                    GridButtonColumn Button = Columns[i] as GridButtonColumn;
                    Cell.Text = Button != null ? Link("Row$" + Item.ItemIndex + "$" + Button.CommandName, HttpUtility.HtmlEncode(Button.Text)) : HttpUtility.HtmlEncode(Item.Texts[i]);
                }
                AddItem(Grid, Item, Bound);
            }
            if (Items.Count == 0)
            {
                TableRow Empty = new TableRow();
                Empty.Cells.Add(new TableCell { ColumnSpan = Math.Max(Visible.Length, 1), Text = "Nenhum registro encontrado." });
                Grid.Rows.Add(Empty);
            }
            if (AllowPaging)
            {
                GridPagerItem Pager = NewItem<GridPagerItem>(-1);
                TableCell Cell = Pager.AddCell(null);
                Cell.ColumnSpan = Math.Max(Visible.Length, 1);
                // A worked example of the page count: VirtualItemCount 25 with PageSize 10 gives
                // (25 + 9) / 10 = 3 links. A count of 0 still gives one page. A PageSize of 0
                // would divide by zero.
                int Pages = Math.Max(1, (VirtualItemCount + PageSize - 1) / PageSize);
                for (int p = 0; p < Pages; p++)
                    Cell.Controls.Add(new LiteralControl(p == CurrentPageIndex ? "<b>" + (p + 1) + "</b> " : Link("Page$" + p, (p + 1).ToString()) + " "));
                Cell.Controls.Add(new Label { ID = "ChangePageSizeLabel", Text = "Tamanho da página:" });
                Cell.Controls.Add(new RadComboBox { ID = "PageSizeComboBox" });
                AddItem(Grid, Pager, true);
            }
        }

        private void AddItem(Table Grid, GridItem Item, bool DataBound)
        {
            Grid.Rows.Add(Item);
            if (ItemCreated != null) ItemCreated(this, new GridItemEventArgs(Item));
            // Header and filter rows never raise ItemDataBound. Data rows raise it only in a
            // request that bound them. Rows restored from ViewState raise only ItemCreated,
            // whereas Telerik raises ItemDataBound whenever it binds.
            if (DataBound && ItemDataBound != null) ItemDataBound(this, new GridItemEventArgs(Item));
        }

        private string Link(string Argument, string Html)
        {
            return "<a href=\"" + HttpUtility.HtmlAttributeEncode(Page.ClientScript.GetPostBackClientHyperlink(this, Argument)) + "\">" + Html + "</a>";
        }

        private string FilterInputs(GridColumn Column)
        {
            string Name = UniqueID + "$flt";
            string Html = "<input type=\"text\" name=\"" + Name + "$" + Column.UniqueName + "\" value=\"" + HttpUtility.HtmlAttributeEncode(Column.CurrentFilterValue) + "\" />";
            Html += "<select name=\"" + Name + "fn$" + Column.UniqueName + "\">";
            foreach (RadMenuItem Item in FilterMenu.Items)
                Html += "<option value=\"" + Item.Value + "\"" + (Item.Value == Column.CurrentFilterFunction.ToString() ? " selected=\"selected\"" : "") + ">" + HttpUtility.HtmlEncode(Item.Text) + "</option>";
            return Html + "</select> " + Link("Filter$" + Column.UniqueName, "Filtrar");
        }
    }
}
