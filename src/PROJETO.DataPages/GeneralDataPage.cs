// As páginas citam FormStateEnum sem um using de COMPONENTS.Data.
global using COMPONENTS.Data;
using System;
using System.Collections;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;
using Telerik.Web.UI;

namespace PROJETO.DataPages
{
    /// <summary>
    /// O que o usuário conectado pode fazer na página.
    /// </summary>
    public class PageOperations
    {
        /// <summary>
        /// Filled once in OnInit from CanInsert, CanEdit and CanDelete. Save checks AllowInsert or
        /// AllowUpdate according to the form state.
        /// </summary>
        public bool AllowInsert;
        public bool AllowUpdate;
        public bool AllowDelete;
    }

    /// <summary>
    /// Ciclo de vida das páginas de dados: cria o provider, mostra o registro atual ou limpa o formulário para inclusão,
    /// máscaras, fórmulas, aliases, estado e erros, e o comando Salvar.
    /// </summary>
    public abstract class GeneralDataPage : Page
    {
        /// <summary>
        /// Each concrete page supplies these. DatabaseName must name an entry in the configured
        /// connection strings, because OnInit looks it up there.
        /// </summary>
        public abstract string FormID { get; }
        public abstract string TableName { get; }
        public abstract string DatabaseName { get; }
        public abstract string PageName { get; }
        public abstract string ProjectID { get; }
        public abstract string TableParameters { get; }
        public abstract bool PageInsert { get; }
        public abstract bool CanEdit { get; }
        public abstract bool CanInsert { get; }
        public abstract bool CanDelete { get; }
        public abstract bool CanView { get; }
        public abstract bool OpenInEditMode { get; }

        /// <summary>
        /// Both may stay null; OnLoad and ShowErrors check them before use.
        /// </summary>
        public RadAjaxPanel AjaxPanel;
        public Label ErrorLabel;
        /// <summary>
        /// Created in OnInit before CreateProvider, because GeneralPageProvider builds its data
        /// providers from Page.Dao.
        /// </summary>
        public DataAccessObject Dao;
        public GeneralDataProvider DataProvider;
        public GeneralPageProvider BasePageProvider;
        public PageOperations PageOperations;
        /// <summary>
        /// Collects errors for one request: Save adds permission and exception messages here, and
        /// ShowErrors renders them.
        /// </summary>
        public ErrorList PageErrors = new ErrorList();

        public FormStateEnum PageState
        {
            // Kept in ViewState so the mode survives postbacks; before the first assignment it
            // reads as Normal.
            get { return ViewState["PageState"] == null ? FormStateEnum.Normal : (FormStateEnum)ViewState["PageState"]; }
            set { ViewState["PageState"] = value; }
        }

        public int PageNumber
        {
            // Defaults to 0 and is passed to every SelectItem call this class makes on the main
            // provider.
            get { return ViewState["PageNumber"] == null ? 0 : (int)ViewState["PageNumber"]; }
            set { ViewState["PageNumber"] = value; }
        }

        /// <summary>
        /// CreateProvider must construct a GeneralPageProvider for this page, whose constructor
        /// sets BasePageProvider before OnInit reads it.
        /// </summary>
        public abstract void CreateProvider();
        public abstract void InitializeAlias(GeneralDataProviderItem Item);
        public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
        public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
        public abstract void DefineMask();
        public abstract void DefineStartScripts();
        public abstract void DisableEnableContros(bool Action);
        public abstract void ClearFields(bool ShouldClearFields);
        public abstract void ShowInitialValues();
        public abstract void ShowFormulas();

        /// <summary>
        /// Optional hooks that do nothing unless a page overrides them.
        /// </summary>
        public virtual void SetStartFilter() { }
        public virtual void SetParametersValues(GeneralDataProvider Provider) { }
        public virtual void GridRebind() { }
        public virtual void setGridPerm() { }
        public virtual void RefreshOnNavigation() { }
        public virtual void DeleteChildItens() { }
        public virtual void SaveSucceeded(GeneralDataProviderItem Item) { }
        public virtual void SaveFailed(GeneralDataProviderItem Item) { }
        public virtual GeneralGridProvider GetGridProvider(RadGrid Grid) { return null; }
        public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) { return null; }
        public virtual void GridItemCreatedFinished(object sender, GridItemEventArgs e) { }

        public virtual Hashtable DefineGridInsertValues(string GridId, Hashtable Values)
        {
            return Values;
        }

        /// <summary>
        /// Põe o formulário em alteração do registro mostrado.
        /// </summary>
        public virtual void PageEdit()
        {
            PageState = FormStateEnum.Edit;
        }

        /// <summary>
        /// Mostra o registro atual; os aliases passam a ser os dele.
        /// </summary>
        public virtual void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializeAlias(Item);
        }

        /// <summary>
        /// Override point for command handling; the default only forwards to
        /// ExecuteLocalCommandRequest.
        /// </summary>
        public virtual void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }

        public void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            // Save is the only command acted on; any other name is ignored.
            if (CommandName == "Save") Save();
        }

        /// <summary>
        /// All three checks only ask whether a logged user is set; they do not look at the page's
        /// permission flags.
        /// </summary>
        public bool UpdateValidation() { return EnvironmentVariable.LoggedObsUser != null; }
        public bool InsertValidation() { return EnvironmentVariable.LoggedObsUser != null; }
        public bool DeleteValidation() { return EnvironmentVariable.LoggedObsUser != null; }

        protected override void OnInit(EventArgs e)
        {
            // Order matters here: Dao comes first, then the page provider, then DataProvider read
            // from it, and SetStartFilter runs before OnLoad selects any record. ConnectionStrings
            // returns null for an unknown name, so a wrong DatabaseName fails here with a
            // NullReferenceException.
            Dao = new DataAccessObject(ConfigurationManager.ConnectionStrings[DatabaseName].ConnectionString);
            CreateProvider();
            DataProvider = BasePageProvider.MainProvider.DataProvider;
            SetStartFilter();
            PageOperations = new PageOperations { AllowInsert = CanInsert, AllowUpdate = CanEdit, AllowDelete = CanDelete };
            DefineMask();
            DefineStartScripts();
            base.OnInit(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Clears messages from an earlier request, so only the errors of this one are shown.
            if (ErrorLabel != null) ErrorLabel.Text = "";
            if (!IsPostBack)
            {
                GeneralDataProviderItem Item = DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
                // A first visit with no current record opens in insert mode only when the page
                // allows insertion. Otherwise the page shows whatever SelectItem returns, which
                // may be nothing.
                if (Item == null && PageInsert)
                {
                    PageState = FormStateEnum.Insert;
                    ClearFields(true);
                    ShowInitialValues();
                }
                else
                {
                    PageState = FormStateEnum.Normal;
                    // PageShow selects the current record again and fills the form. Edit mode
                    // starts only if a record exists and OpenInEditMode is set.
                    PageShow(FormPositioningEnum.Current);
                    if (Item != null && OpenInEditMode) PageEdit();
                }
            }
            else
            {
                // On postback, the posted control values are copied into the current record, or
                // into a new empty item when none is selected. This runs during Load, before
                // command handlers such as Save.
                UpdateItemFromControl(DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current) ?? BasePageProvider.GetDataProviderItem(DataProvider));
            }
            setGridPerm();
            base.OnLoad(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // Formulas are shown at PreRender, after postback events, so they reflect values
            // changed by Save or other handlers.
            ShowFormulas();
            base.OnPreRender(e);
        }

        /// <summary>
        /// Os botões com CommandName (Salvar) chegam aqui como comandos da página.
        /// </summary>
        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            CommandEventArgs Command = args as CommandEventArgs;
            // Returning false lets events without a command name keep bubbling; returning true
            // stops them here.
            if (Command == null || string.IsNullOrEmpty(Command.CommandName)) return false;
            // TargetName is the ID of the control that raised the event. The command argument
            // becomes the single parameter, and it is empty text when the argument was null.
            ExecuteServerCommandRequest(Command.CommandName, ((Control)source).ID, new[] { Convert.ToString(Command.CommandArgument) });
            return true;
        }

        public void PageShow(FormPositioningEnum Position, bool RebindGrids = false, bool ClearForm = false, bool ShowInitial = false)
        {
            // Selection happens before RefreshOnNavigation and the clearing step. So ClearForm
            // empties the controls, DefinePageContent then fills them from Item, initial values
            // are applied after that, and grids are rebound last.
            GeneralDataProviderItem Item = DataProvider.SelectItem(PageNumber, Position);
            RefreshOnNavigation();
            if (ClearForm) ClearFields(true);
            DefinePageContent(Item);
            if (ShowInitial) ShowInitialValues();
            if (RebindGrids) GridRebind();
        }

        /// <summary>
        /// Localiza os registros das tabelas auxiliares pelos valores atuais do formulário.
        /// </summary>
        public void FillAuxiliarTables()
        {
            // Calls Locate on each auxiliary provider in the order they were registered.
            foreach (GeneralDataProvider Provider in BasePageProvider.AuxiliarProviders) Provider.Locate();
        }

        /// <summary>
        /// Inclui ou altera o registro com os valores do formulário; sem erros chama SaveSucceeded, senão mostra os erros e chama SaveFailed.
        /// </summary>
        private void Save()
        {
            // The mode is read before the controls are loaded, so a Save in Normal state is
            // treated as an update.
            bool Inserting = PageState == FormStateEnum.Insert;
            // Loads with validation on. The permission check below adds to PageErrors, and the
            // write runs only while PageErrors is still empty.
            GeneralDataProviderItem Item = LoadItemFromControl(true);
            if (!(Inserting ? PageOperations.AllowInsert : PageOperations.AllowUpdate))
                PageErrors.Add("Error", "Operação não permitida.");
            if (PageErrors.Count == 0)
            {
                try
                {
                    if (Inserting)
                        BasePageProvider.InsertItem(Item);
                    else
                    {
                        // For an update, the item loaded from the controls is replaced: the stored
                        // current record is selected again and the form values are copied onto it.
                        Item = DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
                        UpdateItemFromControl(Item);
                        BasePageProvider.UpdateItem(Item);
                    }
                }
                catch (Exception Ex)
                {
                    // Any exception from the insert or update becomes a page message instead of
                    // reaching ASP.NET.
                    PageErrors.Add("Error", Ex.Message);
                }
            }
            // SaveSucceeded receives the item that was written; on update that is the re-selected
            // record, not the one built at the start.
            if (PageErrors.Count == 0)
                SaveSucceeded(Item);
            else
            {
                ShowErrors();
                SaveFailed(Item);
            }
        }

        public void ShowErrors()
        {
            // The label gets HTML-encoded messages joined by line breaks. Without a label, the
            // Ajax panel shows them unencoded in an alert; with neither, nothing is shown. Only
            // the message values appear, not the field keys.
            if (ErrorLabel != null)
                ErrorLabel.Text = string.Join("<br/>", PageErrors.Select(Error => HttpUtility.HtmlEncode(Error.Value)));
            else if (AjaxPanel != null)
                AjaxPanel.Alert(string.Join("\n", PageErrors.Select(Error => Error.Value)));
        }

        /// <summary>
        /// Formata o texto do controle pela máscara que Mask.SetMask pôs nele.
        /// </summary>
        public void ApplyMasks(WebControl Control)
        {
            ITextControl TextControl = Control as ITextControl;
            string MaskText = Control.Attributes["Mask"];
            // Masks apply only to text controls that have both a Mask attribute and non-empty
            // text; MaskType is passed along even when it is absent.
            if (TextControl != null && !string.IsNullOrEmpty(MaskText) && !string.IsNullOrEmpty(TextControl.Text))
                TextControl.Text = Mask.ApplyMask(TextControl.Text, MaskText, Control.Attributes["MaskType"]);
        }
    }
}
