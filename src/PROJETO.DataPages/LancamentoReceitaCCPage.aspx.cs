/*
 * Drives a Telerik-based ASP.NET Web Forms page that edits one income entry of TB_LANCAMENTO and
 * lists the entries of the open reference month in Grid1. OnInit resolves the page parameters from
 * the query string, then the session, then defaults, before base initialisation runs. The base
 * page then calls the overrides here: SetStartFilter limits the main provider to one LANC_ID of
 * the logged cost centre, DefinePageContent and ShowInitialValues fill the controls, and
 * LoadItemFromControl and UpdateItemFromControl copy the controls back into a provider item.
 * InitializeAlias copies the item into the *Field members and into PageProvider.AliasVariables,
 * which SetParametersValues and the post-save redirect read. The grid handlers build SQL filter
 * and sort text for the grid provider and route row commands back to this page or to a modal
 * deletion page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// Data Page LancamentoReceitaCCPage
    /// </summary>
    public class LancamentoReceitaCCPage : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Fields named after the controls of the page markup; ASP.NET assigns them when the
        /// control tree is built, and every method below reads and writes the form through them by
        /// these exact names.
        /// </summary>
        protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
        protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
        protected System.Web.UI.ScriptManager MainScriptManager;
        protected Telerik.Web.UI.RadWindowManager WindowSettings1;
        protected Telerik.Web.UI.RadTextBox TXTMes;
        protected Telerik.Web.UI.RadLabel Label1;
        protected Telerik.Web.UI.RadButton Button21;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected Telerik.Web.UI.RadLabel Label2;
        protected Telerik.Web.UI.RadTextBox RadTextBox1;
        protected Telerik.Web.UI.RadLabel Label31;
        protected Telerik.Web.UI.RadComboBox GC_ID;
        protected Telerik.Web.UI.RadLabel Label36;
        protected Telerik.Web.UI.RadLabel Label3;
        protected Telerik.Web.UI.RadComboBox ComboBox1;
        protected Telerik.Web.UI.RadLabel Label35;
        protected Telerik.Web.UI.RadLabel Label5;
        protected Telerik.Web.UI.RadDatePicker DPData;
        protected Telerik.Web.UI.RadLabel Label37;
        protected Telerik.Web.UI.RadLabel Label7;
        protected Telerik.Web.UI.RadComboBox CT_ID;
        protected Telerik.Web.UI.RadLabel Label33;
        protected Telerik.Web.UI.RadLabel Label6;
        protected Telerik.Web.UI.RadComboBox ComboBox4;
        protected Telerik.Web.UI.RadLabel Label34;
        protected Telerik.Web.UI.RadLabel Label9;
        protected Telerik.Web.UI.RadTextBox RadTextBox2;
        protected Telerik.Web.UI.RadLabel Label39;
        protected Telerik.Web.UI.RadLabel Label32;
        protected Telerik.Web.UI.RadDatePicker DatePicker2;
        protected Telerik.Web.UI.RadLabel Label23;
        protected Telerik.Web.UI.RadLabel Label26;
        protected Telerik.Web.UI.RadComboBox ComboBox5;
        protected Telerik.Web.UI.RadLabel Label10;
        protected Telerik.Web.UI.RadComboBox CBCorrentista;
        protected Telerik.Web.UI.RadCheckBox RadCheckBox2;
        protected Telerik.Web.UI.RadButton Salvar;
        protected Telerik.Web.UI.RadGrid Grid1;
        protected Telerik.Web.UI.RadLabel labError;
        protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        protected PROJETO.Header_Secretaria gvLayoutHeader;
        protected PROJETO.Sidebar_Centro_de_Custo gvLayoutSidebar;
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;
        
        /// <summary>
        /// Built in CreateProvider; owns the main data provider, the combo and auxiliary providers,
        /// the grid provider and the AliasVariables dictionary, so nearly every data step of the
        /// page goes through this one object.
        /// </summary>
        protected PROJETO.DataProviders.PrvLancamentoReceitaCCPagePageProvider PageProvider;
        
        /// <summary>
        /// Profile
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            // Casts Context.Profile to DefaultProfile; an explicit cast of an object of another
            // type throws InvalidCastException instead of returning null.
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance
        /// </summary>
        protected new ASP.global_asax ApplicationInstance {
            // Same kind of cast for the application instance; it throws if the running application
            // object is not of the global_asax type.
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// FormID
        /// </summary>
        ///  <returns>
        /// 36452
        /// </returns>
        public override string FormID {
            // Fixed identifier handed to the base page; the value is only returned here and not
            // interpreted by this code.
            get {
                return "36452";
            }
        }
        
        /// <summary>
        /// TableName
        /// </summary>
        ///  <returns>
        /// TB_LANCAMENTO
        /// </returns>
        public override string TableName {
            get {
                // Table the base page reads and writes through the main provider; the same
                // TB_LANCAMENTO rows are what SetStartFilter narrows.
                return "TB_LANCAMENTO";
            }
        }
        
        /// <summary>
        /// DatabaseName
        /// </summary>
        ///  <returns>
        /// bririvik_castelo
        /// </returns>
        public override string DatabaseName {
            get {
                // Fixed database name handed to the base page; the grid filter in
                // InitializeGridData reads reference month values through an environment member
                // under the same name.
                return "bririvik_castelo";
            }
        }
        
        /// <summary>
        /// PageName
        /// </summary>
        ///  <returns>
        /// LancamentoReceitaCCPage.aspx
        /// </returns>
        public override string PageName {
            // Name of this page as reported to the base page; the redirects built further down
            // point to the same file name.
            get {
                return "LancamentoReceitaCCPage.aspx";
            }
        }
        
        /// <summary>
        /// ProjectID
        /// </summary>
        ///  <returns>
        /// 25BD3B22
        /// </returns>
        public override string ProjectID {
            // Fixed identifier handed to the base page; it is only returned here.
            get {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// TableParameters
        /// </summary>
        ///  <returns>
        /// false
        /// </returns>
        public override string TableParameters {
            get {
                // Returns the text "false" rather than a bool, because the base property is
                // declared as string.
                return "false";
            }
        }
        
        /// <summary>
        /// PageInsert
        /// </summary>
        /// <returns>
        /// True if the Page Status is (Insert, Or Find and Insert)
        /// otherwise it returns False.  
        /// </returns>
        public override bool PageInsert {
            get {
                // Always true, so the PageInsert == false branches in OnInit and ClearFields never
                // run and ClearFields always ends by calling DisableEnableContros(true).
                return true;
            }
        }
        
        /// <summary>
        /// CanEdit
        /// </summary>
        ///  <returns>
        /// UpdateValidation()
        /// </returns>
        public override bool CanEdit {
            get {
                // Evaluated on every read, so each check of CanEdit runs UpdateValidation again
                // rather than using a stored answer.
                return UpdateValidation();
            }
        }
        
        /// <summary>
        /// CanInsert
        /// </summary>
        ///  <returns>
        /// InsertValidation()
        /// </returns>
        public override bool CanInsert {
            get {
                // Like CanEdit, re-runs InsertValidation on each read.
                return InsertValidation();
            }
        }
        
        /// <summary>
        /// CanDelete
        /// </summary>
        ///  <returns>
        /// DeleteValidation()
        /// </returns>
        public override bool CanDelete {
            get {
                // Like CanEdit, re-runs DeleteValidation on each read.
                return DeleteValidation();
            }
        }
        
        /// <summary>
        /// CanView
        /// </summary>
        ///  <returns>
        /// True
        /// </returns>
        public override bool CanView {
            get {
                // Viewing is never restricted by this page; the grid restrictions come from
                // PageOperations in setGridPerm.
                return true;
            }
        }
        
        /// <summary>
        /// OpenInEditMode
        /// </summary>
        ///  <returns>
        /// True, For Multi-instance
        /// </returns>
        public override bool OpenInEditMode {
            get {
                // Always true, so the base page opens the record in edit mode instead of a
                // read-only view.
                return true;
            }
        }
        
        /// <summary>
        /// Builds the start WHERE clause of the main provider from ParamIdLanc and the logged cost
        /// centre. With ParamIdLanc "15" and LoggedObsUser 3 the clause compares the quoted LANC_ID
        /// column to 15 and the quoted CC_ID column to 3, joined by "and", so only the entry of
        /// that cost centre can load. Since OnInit turns a missing id into "0", a page opened
        /// without an id normally filters on LANC_ID = 0.
        /// </summary>
        public override void SetStartFilter() {
            try {
                if ((string.IsNullOrEmpty(this.ParamIdLanc) == false)) {
                    this.PageProvider.MainProvider.DataProvider.StartFilter = (this.Dao.PoeColAspas("LANC_ID") + (" = " + this.Dao.ToSql(this.ParamIdLanc, COMPONENTS.Data.FieldType.Int32, true))) 
                                + " and " + this.Dao.PoeColAspas("CC_ID") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.Int32, true);
                }
                else {
                    // "1 = 2" is never true, so the main provider returns no row at all when no id
                    // is known.
                    this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
                }
            }
            catch (System.Exception ) {
                // Any failure while building the clause, for example LoggedObsUser being null so
                // ToString throws, also falls back to the filter that matches nothing.
                this.PageProvider.MainProvider.DataProvider.StartFilter = "1 = 2";
            }
        }
        
        /// <summary>
        /// CreateProvider
        /// </summary>
        public override void CreateProvider() {
            // The page passes itself to the provider so the provider can call back into the
            // overrides here, such as SetParametersValues.
            this.PageProvider = new PROJETO.DataProviders.PrvLancamentoReceitaCCPagePageProvider(this);
        }
        
        /// <summary>
        /// Empty hook; DefinePageContent calls it right before base.DefinePageContent.
        /// </summary>
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// GridRebind
        /// </summary>
        public override void GridRebind() {
            // Going back to page 0 and clearing DataSource makes Rebind raise NeedDataSource
            // again, so Grid_NeedDataSource rebuilds the filter and reloads the first page.
            this.Grid1.CurrentPageIndex = 0;
            this.Grid1.DataSource = null;
            this.Grid1.Rebind();
        }
        
        /// <summary>
        /// LANC_DATAField
        /// </summary>
        /// <returns>
        /// LANC_DATA Database Value
        /// </returns>
        public System.Nullable<System.DateTime> LANC_DATAField = null;
        
        /// <summary>
        /// DataRecebidoField
        /// </summary>
        /// <returns>
        /// DataRecebido Database Value
        /// </returns>
        public System.Nullable<System.DateTime> DataRecebidoField = null;
        
        /// <summary>
        /// tipo_ofertanteField
        /// </summary>
        /// <returns>
        /// tipo_ofertante Database Value
        /// </returns>
        public bool tipo_ofertanteField = false;
        
        /// <summary>
        /// Resolves every Param* member in the same order: query string first, then the session
        /// value under the same key, then a fixed default. For example ?ParamCategoria=7 gives "7";
        /// with no query value and a session value of 4 it gives "4"; with neither, Session[key] is
        /// null, ToString throws NullReferenceException, the empty catch swallows it and the
        /// default "0" applies.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            // QueryString returns null for a key that is not in the URL, which IsNullOrEmpty below
            // treats like an empty value.
            this.ParamIdLanc = System.Web.HttpContext.Current.Request.QueryString["ParamIdLanc"];
            try {
                if ((string.IsNullOrEmpty(this.ParamIdLanc) == true)) {
                    // A missing session key yields null and ToString throws; the catch below is
                    // what lets control reach the default.
                    this.ParamIdLanc = System.Web.HttpContext.Current.Session["ParamIdLanc"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            // "0" keeps the id numeric, so SetStartFilter and ToSql always get a number even on a
            // first visit.
            if ((string.IsNullOrEmpty(this.ParamIdLanc) == true)) {
                this.ParamIdLanc = "0";
            }
            this.ParamCategoria = System.Web.HttpContext.Current.Request.QueryString["ParamCategoria"];
            try {
                if ((string.IsNullOrEmpty(this.ParamCategoria) == true)) {
                    this.ParamCategoria = System.Web.HttpContext.Current.Session["ParamCategoria"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamCategoria) == true)) {
                this.ParamCategoria = "0";
            }
            this.ParamCentroCusto = System.Web.HttpContext.Current.Request.QueryString["ParamCentroCusto"];
            try {
                if ((string.IsNullOrEmpty(this.ParamCentroCusto) == true)) {
                    this.ParamCentroCusto = System.Web.HttpContext.Current.Session["ParamCentroCusto"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamCentroCusto) == true)) {
                this.ParamCentroCusto = "0";
            }
            this.ParamForma = System.Web.HttpContext.Current.Request.QueryString["ParamForma"];
            try {
                if ((string.IsNullOrEmpty(this.ParamForma) == true)) {
                    this.ParamForma = System.Web.HttpContext.Current.Session["ParamForma"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamForma) == true)) {
                // The payment form defaults to an empty string rather than "0" because
                // ShowInitialValues matches it against the values of the ComboBox4 item list, not
                // against a numeric key.
                this.ParamForma = "";
            }
            this.ParamConta = System.Web.HttpContext.Current.Request.QueryString["ParamConta"];
            try {
                if ((string.IsNullOrEmpty(this.ParamConta) == true)) {
                    this.ParamConta = System.Web.HttpContext.Current.Session["ParamConta"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamConta) == true)) {
                // The account defaults to "0" so ShowInitialValues can pass it through int.Parse
                // without throwing.
                this.ParamConta = "0";
            }
            this.ParamData = System.Web.HttpContext.Current.Request.QueryString["ParamData"];
            try {
                if ((string.IsNullOrEmpty(this.ParamData) == true)) {
                    this.ParamData = System.Web.HttpContext.Current.Session["ParamData"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamData) == true)) {
                // The date parameter defaults to null; after a save, OnSaveSucceeded passes it to
                // Convert.ToDateTime, which turns a null object into DateTime.MinValue before it
                // goes into the redirect URL.
                this.ParamData = null;
            }
            this.ParamDesc = System.Web.HttpContext.Current.Request.QueryString["ParamDesc"];
            try {
                if ((string.IsNullOrEmpty(this.ParamDesc) == true)) {
                    this.ParamDesc = System.Web.HttpContext.Current.Session["ParamDesc"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamDesc) == true)) {
                // The description defaults to an empty string and is copied as is into RadTextBox1
                // by ShowInitialValues.
                this.ParamDesc = "";
            }
            this.ParamGrupo = System.Web.HttpContext.Current.Request.QueryString["ParamGrupo"];
            try {
                if ((string.IsNullOrEmpty(this.ParamGrupo) == true)) {
                    this.ParamGrupo = System.Web.HttpContext.Current.Session["ParamGrupo"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            if ((string.IsNullOrEmpty(this.ParamGrupo) == true)) {
                this.ParamGrupo = "0";
            }
            // Unlike the others this parameter has no default step, so when it is in neither the
            // query string nor the session it stays null, not "".
            this.ParamDataRecebido = System.Web.HttpContext.Current.Request.QueryString["ParamDataRecebido"];
            try {
                if ((string.IsNullOrEmpty(this.ParamDataRecebido) == true)) {
                    this.ParamDataRecebido = System.Web.HttpContext.Current.Session["ParamDataRecebido"].ToString();
                }
            }
            catch (System.Exception ) {
            }
            // The Telerik AJAX panel is stored in the base AjaxPanel member before any other step,
            // since the response scripts below and the later alerts are added through it.
            this.AjaxPanel = this.MainAjaxPanel;
            if ((this.IsPostBack == true)) {
                // On postbacks the client function InitializeClient is scheduled 100 ms after the
                // AJAX response is applied, so it runs on the updated markup.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // Requests with no referrer, such as a typed address or a bookmark, are sent to the
            // start page; Response.Redirect ends the response, and base.OnInit is never reached in
            // that case.
            if ((System.Web.HttpContext.Current.Request.UrlReferrer == null)) {
                System.Web.HttpContext.Current.Response.Redirect(global::PROJETO.Utility.StartPageName);
            }
            else {
                // The client validation script is registered only on the normal path, after the
                // referrer check has passed.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
                // The base page writes its error text into labError through this member.
                this.ErrorLabel = this.labError;
                // PageInsert is always true here, so controls are not disabled during init.
                if ((this.PageInsert == false)) {
                    this.DisableEnableContros(false);
                }
                // Base initialisation runs only after all parameters and the AJAX panel are set,
                // so anything it triggers already sees the resolved values.
                base.OnInit(e);
            }
        }
        
        /// <summary>
        /// Supplies the key values of the auxiliary category provider: only for that provider and
        /// only for its PK_TB_CATEGORIA index, CAT_ID and GC_ID come from CAT_IDField and
        /// GC_IDField. Those members are written by InitializeAlias, so it has to run first or both
        /// keys are 0. The category name this provider yields is what OnSaveSucceeded puts into the
        /// emails. Any failure, such as a missing parameter name, is swallowed and leaves the
        /// parameters unset.
        /// </summary>
        public override void SetParametersValues(PROJETO.DataProviders.GeneralDataProvider Provider) {
            try {
                if ((Provider == this.PageProvider.AUX_TB_CATEGORIAProvider)) {
                    if ((Provider.IndexName == "PK_TB_CATEGORIA")) {
                        Provider.Parameters["CAT_ID"].Parameter.SetValue(this.CAT_IDField);
                        Provider.Parameters["GC_ID"].Parameter.SetValue(this.GC_IDField);
                    }
                }
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Copies the form into an existing item, but only while the page is not in the Normal
        /// state and only on a postback; on a first request or in view mode the item is left as it
        /// was. InitializeAlias runs in every case, so the alias snapshot always reflects the item
        /// that is returned. This mapping matches the one in LoadItemFromControl and both have to
        /// change together.
        /// </summary>
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != COMPONENTS.Data.FormStateEnum.Normal) 
                        && (this.IsPostBack == true))) {
                Item.SetFieldValue(Item["LANC_DESCRICAO"], this.RadTextBox1.Text, false);
                Item.SetFieldValue(Item["GC_ID"], this.GC_ID.SelectedValue);
                Item.SetFieldValue(Item["CAT_ID"], this.ComboBox1.SelectedValue);
                // Dates are stored as text in day/month/year form, so 5 March 2024 becomes
                // "05/03/2024"; a cleared picker writes DBNull so the column is set to null rather
                // than to an empty string.
                if ((this.DPData.SelectedDate.HasValue == true)) {
                    Item.SetFieldValue(Item["LANC_DATA"], this.DPData.SelectedDate.Value.ToString("dd/MM/yyyy"));
                }
                else {
                    Item.SetFieldValue(Item["LANC_DATA"], System.DBNull.Value);
                }
                Item.SetFieldValue(Item["CT_ID"], this.CT_ID.SelectedValue);
                Item.SetFieldValue(Item["forma_pagamento"], this.ComboBox4.SelectedValue);
                // The value is copied as raw text in the masked "99999999,99" form, with a comma
                // as decimal separator, as DefineMask sets it.
                Item.SetFieldValue(Item["LANC_VALOR"], this.RadTextBox2.Text, false);
                if ((this.DatePicker2.SelectedDate.HasValue == true)) {
                    Item.SetFieldValue(Item["DataRecebido"], this.DatePicker2.SelectedDate.Value.ToString("dd/MM/yyyy"));
                }
                else {
                    Item.SetFieldValue(Item["DataRecebido"], System.DBNull.Value);
                }
                Item.SetFieldValue(Item["id_membro"], this.ComboBox5.SelectedValue, true);
                Item.SetFieldValue(Item["COR_ID"], this.CBCorrentista.SelectedValue);
                // RadCheckBox.Checked is a nullable bool and is passed as it is, so an unset
                // checkbox passes null rather than false.
                Item.SetFieldValue(Item["tipo_ofertante"], this.RadCheckBox2.Checked);
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// Returns the item the base page validates and saves. Outside the Normal state it builds a
        /// fresh item from the controls with the same mapping as UpdateItemFromControl; in the
        /// Normal state it reloads the record at PageNumber instead. With validation on it
        /// refreshes the aliases, fills the auxiliary tables on insert, then runs the provider's
        /// validation, and the item's errors are added to PageErrors.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            PROJETO.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != COMPONENTS.Data.FormStateEnum.Normal)) {
                Item.SetFieldValue(Item["LANC_DESCRICAO"], this.RadTextBox1.Text, false);
                Item.SetFieldValue(Item["GC_ID"], this.GC_ID.SelectedValue);
                Item.SetFieldValue(Item["CAT_ID"], this.ComboBox1.SelectedValue);
                if ((this.DPData.SelectedDate.HasValue == true)) {
                    Item.SetFieldValue(Item["LANC_DATA"], this.DPData.SelectedDate.Value.ToString("dd/MM/yyyy"));
                }
                else {
                    Item.SetFieldValue(Item["LANC_DATA"], System.DBNull.Value);
                }
                Item.SetFieldValue(Item["CT_ID"], this.CT_ID.SelectedValue);
                Item.SetFieldValue(Item["forma_pagamento"], this.ComboBox4.SelectedValue);
                Item.SetFieldValue(Item["LANC_VALOR"], this.RadTextBox2.Text, false);
                if ((this.DatePicker2.SelectedDate.HasValue == true)) {
                    Item.SetFieldValue(Item["DataRecebido"], this.DatePicker2.SelectedDate.Value.ToString("dd/MM/yyyy"));
                }
                else {
                    Item.SetFieldValue(Item["DataRecebido"], System.DBNull.Value);
                }
                Item.SetFieldValue(Item["id_membro"], this.ComboBox5.SelectedValue, true);
                Item.SetFieldValue(Item["COR_ID"], this.CBCorrentista.SelectedValue);
                Item.SetFieldValue(Item["tipo_ofertante"], this.RadCheckBox2.Checked);
            }
            else {
                // In view mode the controls are ignored and the current record is read from the
                // provider, so validation runs against stored data.
                Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Current);
            }
            if ((EnableValidation == true)) {
                // Aliases are refreshed before the auxiliary tables are filled and before
                // validation, so both see CAT_IDField, GC_IDField and the other values of this
                // item.
                this.InitializeAlias(Item);
                if ((this.PageState == COMPONENTS.Data.FormStateEnum.Insert)) {
                    // Auxiliary tables are filled only for a new entry; edits validate without
                    // reloading them.
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(Item);
            }
            if ((Item != null)) {
                // The item's error list is added even when it holds no errors; a null item, which
                // SelectItem may return, is skipped.
                this.PageErrors.Add(Item.Errors);
            }
            return Item;
        }
        
        /// <summary>
        /// The eight *_Formula methods come in pairs on RadCheckBox2: in each pair exactly one
        /// returns a display value and the other throws, and ShowFormulas calls both inside
        /// try/catch so only the returning one sets the style. With the box checked, Label26 and
        /// ComboBox5 get "none" and Label10 and CBCorrentista get "block"; unchecked, the reverse.
        /// Checked.Value also throws when Checked is null, which leaves the style untouched.
        /// </summary>
        public string labelmemVis_Formula() {
            if (this.RadCheckBox2.Checked.Value) {
                return "none";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Returns "block" for Label26 only when the box is unchecked; otherwise throws so the
        /// "none" set by labelmemVis_Formula stays.
        /// </summary>
        public string LabMemInv_Formula() {
            if (!(this.RadCheckBox2.Checked.Value)) {
                return "block";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Hides ComboBox5 when the box is checked, the same rule as for its label Label26.
        /// </summary>
        public string CombMemVis_Formula() {
            if (this.RadCheckBox2.Checked.Value) {
                return "none";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Shows ComboBox5 when the box is unchecked.
        /// </summary>
        public string CombMemInv_Formula() {
            if (!(this.RadCheckBox2.Checked.Value)) {
                return "block";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Hides Label10 when the box is unchecked, the opposite of the ComboBox5 pair.
        /// </summary>
        public string labFavVis_Formula() {
            if (!(this.RadCheckBox2.Checked.Value)) {
                return "none";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Shows Label10 when the box is checked.
        /// </summary>
        public string LabFavInv_Formula() {
            if (this.RadCheckBox2.Checked.Value) {
                return "block";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Hides CBCorrentista when the box is unchecked, matching Label10.
        /// </summary>
        public string CombFavVis_Formula() {
            if (!(this.RadCheckBox2.Checked.Value)) {
                return "none";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Shows CBCorrentista when the box is checked.
        /// </summary>
        public string CombFavinv_Formula() {
            if (this.RadCheckBox2.Checked.Value) {
                return "block";
            }
            throw new System.Exception();
        }
        
        /// <summary>
        /// Sets the input masks: both date inputs take ten characters in the 99/99/9999 form, and
        /// the value box takes up to eleven characters, eight integer digits, a comma and two
        /// decimals, for example 12345678,90.
        /// </summary>
        public override void DefineMask() {
            global::PROJETO.Mask.SetMask(this.DPData.DateInput, @"99/99/9999", 10, false);
            global::PROJETO.Mask.SetMask(this.RadTextBox2, @"99999999,99", 11, true);
            global::PROJETO.Mask.SetMask(this.DatePicker2.DateInput, @"99/99/9999", 10, false);
        }
        
        /// <summary>
        /// Makes Enter move focus to the next field for these controls; the two date pickers and
        /// the value box RadTextBox2 are not in this list.
        /// </summary>
        public override void DefineStartScripts() {
            global::PROJETO.Utility.SetControlTabOnEnter(this.RadTextBox1);
            global::PROJETO.Utility.SetControlTabOnEnter(this.GC_ID);
            global::PROJETO.Utility.SetControlTabOnEnter(this.ComboBox1);
            global::PROJETO.Utility.SetControlTabOnEnter(this.CT_ID);
            global::PROJETO.Utility.SetControlTabOnEnter(this.ComboBox4);
            global::PROJETO.Utility.SetControlTabOnEnter(this.ComboBox5);
            global::PROJETO.Utility.SetControlTabOnEnter(this.CBCorrentista);
            global::PROJETO.Utility.SetControlTabOnEnter(this.RadCheckBox2);
            global::PROJETO.Utility.SetControlTabOnEnter(this.TXTMes);
        }
        
        /// <summary>
        /// The Action argument is not read: every edit control gets the EnableEdit attribute set to
        /// "True" whether the call asks to enable or disable.
        /// </summary>
        public override void DisableEnableContros(bool Action) {
            this.RadTextBox1.Attributes.Add("EnableEdit", "True");
            this.GC_ID.Attributes.Add("EnableEdit", "True");
            this.ComboBox1.Attributes.Add("EnableEdit", "True");
            this.DPData.Attributes.Add("EnableEdit", "True");
            this.CT_ID.Attributes.Add("EnableEdit", "True");
            this.ComboBox4.Attributes.Add("EnableEdit", "True");
            this.RadTextBox2.Attributes.Add("EnableEdit", "True");
            this.DatePicker2.Attributes.Add("EnableEdit", "True");
            this.ComboBox5.Attributes.Add("EnableEdit", "True");
            this.CBCorrentista.Attributes.Add("EnableEdit", "True");
            this.RadCheckBox2.Attributes.Add("EnableEdit", "True");
        }
        
        /// <summary>
        /// Resets every edit control when asked; each combo gets both SelectedIndex -1 and an empty
        /// Text, because a RadComboBox keeps its displayed text apart from its selection. The
        /// second step runs in every case, and since PageInsert is always true it always calls
        /// DisableEnableContros(true).
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if ((ShouldClearFields == true)) {
                this.RadTextBox1.Text = "";
                this.GC_ID.SelectedIndex = -1;
                this.GC_ID.Text = "";
                this.ComboBox1.SelectedIndex = -1;
                this.ComboBox1.Text = "";
                this.DPData.SelectedDate = null;
                this.CT_ID.SelectedIndex = -1;
                this.CT_ID.Text = "";
                this.ComboBox4.SelectedIndex = -1;
                this.ComboBox4.Text = "";
                this.RadTextBox2.Text = "";
                this.DatePicker2.SelectedDate = null;
                this.ComboBox5.SelectedIndex = -1;
                this.ComboBox5.Text = "";
                this.CBCorrentista.SelectedIndex = -1;
                this.CBCorrentista.Text = "";
                this.RadCheckBox2.Checked = false;
            }
            if (((this.PageInsert == false) 
                        && (this.PageState == COMPONENTS.Data.FormStateEnum.Normal))) {
                this.DisableEnableContros(false);
            }
            else {
                this.DisableEnableContros(true);
            }
        }
        
        /// <summary>
        /// Pre-fills a new entry from the Param* members resolved in OnInit; each combo is set in
        /// its own try so one bad parameter clears only that combo. int.Parse(...).ToString()
        /// normalises the key, so "007" becomes "7", and a non-numeric value throws and clears the
        /// combo. Both date pickers are set to EnvironmentVariable.ActualDate.
        /// </summary>
        public override void ShowInitialValues() {
            try {
                this.RadTextBox1.Text = this.ParamDesc;
            }
            catch (System.Exception ) {
            }
            try {
                // SelectComboItem loads the group item by key through the combo provider; with the
                // default "0" the combo is cleared unless the provider has an item under that key.
                this.SelectComboItem(this.GC_ID, this.PageProvider.GC_IDProvider, int.Parse(this.ParamGrupo).ToString());
            }
            catch (System.Exception ) {
                this.GC_ID.SelectedValue = "";
                this.GC_ID.Text = "";
            }
            try {
                this.SelectComboItem(this.ComboBox1, this.PageProvider.ComboBox1Provider, int.Parse(this.ParamCategoria).ToString());
            }
            catch (System.Exception ) {
                this.ComboBox1.SelectedValue = "";
                this.ComboBox1.Text = "";
            }
            // Formatting to "dd/MM/yyyy" and parsing back drops the time part; DateTime.Parse uses
            // the current culture, which has to read day before month for the date to come back
            // unchanged.
            this.DPData.SelectedDate = System.DateTime.Parse(global::PROJETO.EnvironmentVariable.ActualDate.ToString("dd/MM/yyyy"));
            try {
                this.SelectComboItem(this.CT_ID, this.PageProvider.CT_IDProvider, int.Parse(this.ParamConta).ToString());
            }
            catch (System.Exception ) {
                this.CT_ID.SelectedValue = "";
                this.CT_ID.Text = "";
            }
            try {
                // ComboBox4 is filled from a fixed item list rather than a provider.
                // FirstOrDefault returns null when no item has ParamForma as its value, for
                // example when ParamForma is the default "", and reading .Text then throws, which
                // the catch turns into an empty combo.
                this.ComboBox4.SelectedValue = this.ParamForma;
                this.ComboBox4.Text = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Where(this.PageProvider.ComboBox4Items, p => (p.Value == this.ParamForma))).Text;
            }
            catch (System.Exception ) {
                this.ComboBox4.SelectedValue = "";
                this.ComboBox4.Text = "";
            }
            // The received date is set to the same current date as DPData.
            this.DatePicker2.SelectedDate = System.DateTime.Parse(global::PROJETO.EnvironmentVariable.ActualDate.ToString("dd/MM/yyyy"));
        }
        
        public override void PageEdit() {
            // Adds nothing to the base behaviour.
            base.PageEdit();
        }
        
        /// <summary>
        /// Recomputes the display-only values on every render: the heading in Label1 from the
        /// open-month provider, the escaped label texts, TXTMes from mesReferencia, and the
        /// show/hide pairs driven by RadCheckBox2. With Mes "03" and anoReferencia "2024" the
        /// heading reads "Lançamento  - Referente ao mês: 03/2024"; if the year is not a plain
        /// integer, int.Parse throws and the heading is emptied.
        /// </summary>
        public override void ShowFormulas() {
            try {
                this.Label1.Text = ("Lançamento  - Referente ao mês: " 
                                + (this.PageProvider.AUX_VV_MESABERTOProvider["Mes"].GetFormattedValue() 
                                + ("/" 
                                + int.Parse(this.PageProvider.AUX_VV_MESABERTOProvider["anoReferencia"].GetFormattedValue()))));
            }
            catch (System.Exception ) {
                this.Label1.Text = "";
            }
            // Removes the text form of double.NaN in case a formatted value came out as
            // not-a-number.
            this.Label1.Text = this.Label1.Text.Replace(double.NaN.ToString(), "");
            // Each label has "<" and ">" turned into HTML entities so its text is shown literally
            // instead of being read as markup.
            this.Label1.Text = this.Label1.Text.Replace("<", "&lt;");
            this.Label1.Text = this.Label1.Text.Replace(">", "&gt;");
            this.Label2.Text = this.Label2.Text.Replace("<", "&lt;");
            this.Label2.Text = this.Label2.Text.Replace(">", "&gt;");
            this.Label31.Text = this.Label31.Text.Replace("<", "&lt;");
            this.Label31.Text = this.Label31.Text.Replace(">", "&gt;");
            this.Label36.Text = this.Label36.Text.Replace("<", "&lt;");
            this.Label36.Text = this.Label36.Text.Replace(">", "&gt;");
            this.Label3.Text = this.Label3.Text.Replace("<", "&lt;");
            this.Label3.Text = this.Label3.Text.Replace(">", "&gt;");
            this.Label35.Text = this.Label35.Text.Replace("<", "&lt;");
            this.Label35.Text = this.Label35.Text.Replace(">", "&gt;");
            this.Label5.Text = this.Label5.Text.Replace("<", "&lt;");
            this.Label5.Text = this.Label5.Text.Replace(">", "&gt;");
            this.Label37.Text = this.Label37.Text.Replace("<", "&lt;");
            this.Label37.Text = this.Label37.Text.Replace(">", "&gt;");
            this.Label7.Text = this.Label7.Text.Replace("<", "&lt;");
            this.Label7.Text = this.Label7.Text.Replace(">", "&gt;");
            this.Label33.Text = this.Label33.Text.Replace("<", "&lt;");
            this.Label33.Text = this.Label33.Text.Replace(">", "&gt;");
            this.Label6.Text = this.Label6.Text.Replace("<", "&lt;");
            this.Label6.Text = this.Label6.Text.Replace(">", "&gt;");
            this.Label34.Text = this.Label34.Text.Replace("<", "&lt;");
            this.Label34.Text = this.Label34.Text.Replace(">", "&gt;");
            this.Label9.Text = this.Label9.Text.Replace("<", "&lt;");
            this.Label9.Text = this.Label9.Text.Replace(">", "&gt;");
            this.Label39.Text = this.Label39.Text.Replace("<", "&lt;");
            this.Label39.Text = this.Label39.Text.Replace(">", "&gt;");
            this.Label32.Text = this.Label32.Text.Replace("<", "&lt;");
            this.Label32.Text = this.Label32.Text.Replace(">", "&gt;");
            this.Label23.Text = this.Label23.Text.Replace("<", "&lt;");
            this.Label23.Text = this.Label23.Text.Replace(">", "&gt;");
            this.Label26.Text = this.Label26.Text.Replace("<", "&lt;");
            this.Label26.Text = this.Label26.Text.Replace(">", "&gt;");
            this.Label10.Text = this.Label10.Text.Replace("<", "&lt;");
            this.Label10.Text = this.Label10.Text.Replace(">", "&gt;");
            try {
                // int.Parse normalises the month number, so "03" is shown as "3"; a non-numeric
                // value empties the box.
                this.TXTMes.Text = int.Parse(this.PageProvider.AUX_VV_MESABERTOProvider["mesReferencia"].GetFormattedValue()).ToString();
            }
            catch (System.Exception ) {
                this.TXTMes.Text = "";
            }
            // Same NaN removal as for Label1.
            this.TXTMes.Text = this.TXTMes.Text.Replace(double.NaN.ToString(), "");
            try {
                // First half of the Label26 pair; if it throws, LabMemInv_Formula below sets the
                // value instead.
                this.Label26.Style["display"] = this.labelmemVis_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.Label26.Style["display"] = this.LabMemInv_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.ComboBox5.Style["display"] = this.CombMemVis_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.ComboBox5.Style["display"] = this.CombMemInv_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                // Label10 and CBCorrentista use the opposite condition to Label26 and ComboBox5,
                // so exactly one of the two label and combo pairs is visible at a time.
                this.Label10.Style["display"] = this.labFavVis_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.Label10.Style["display"] = this.LabFavInv_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.CBCorrentista.Style["display"] = this.CombFavVis_Formula();
            }
            catch (System.Exception ) {
            }
            try {
                this.CBCorrentista.Style["display"] = this.CombFavinv_Formula();
            }
            catch (System.Exception ) {
            }
        }
        
        /// <summary>
        /// Copies a record into the controls, with each field in its own try so a bad value clears
        /// only its own control. When Item is null the text and date fields are blanked explicitly,
        /// and the combo steps throw on Item[...] and are cleared by their catch blocks. Masks are
        /// applied after all values are set, and base.DefinePageContent runs last.
        /// </summary>
        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            try {
                if ((Item != null)) {
                    this.RadTextBox1.Text = Item["LANC_DESCRICAO"].GetFormattedValue();
                }
                else {
                    this.RadTextBox1.Text = "";
                }
            }
            catch (System.Exception ) {
                this.RadTextBox1.Text = "";
            }
            string databaseValue;
            try {
                // The stored key is read as formatted text and passed to SelectComboItem, which
                // looks up the display text through the combo's provider.
                databaseValue = Item["GC_ID"].GetFormattedValue();
                this.SelectComboItem(this.GC_ID, this.PageProvider.GC_IDProvider, databaseValue);
                // Marked after a successful selection; the items-requested handlers read an
                // AllowFilter value from the client context when the combo asks for more items.
                this.GC_ID.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.GC_ID.SelectedValue = "";
                this.GC_ID.Text = "";
            }
            try {
                databaseValue = Item["CAT_ID"].GetFormattedValue();
                this.SelectComboItem(this.ComboBox1, this.PageProvider.ComboBox1Provider, databaseValue);
                this.ComboBox1.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.ComboBox1.SelectedValue = "";
                this.ComboBox1.Text = "";
            }
            try {
                if ((Item != null)) {
                    // The stored date is formatted day/month/year and converted back with
                    // Convert.ToDateTime under the current culture; text that does not convert
                    // throws and clears the picker.
                    this.DPData.SelectedDate = System.Convert.ToDateTime(Item["LANC_DATA"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    this.DPData.SelectedDate = null;
                }
            }
            catch (System.Exception ) {
                this.DPData.SelectedDate = null;
            }
            try {
                databaseValue = Item["CT_ID"].GetFormattedValue();
                this.SelectComboItem(this.CT_ID, this.PageProvider.CT_IDProvider, databaseValue);
                this.CT_ID.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.CT_ID.SelectedValue = "";
                this.CT_ID.Text = "";
            }
            try {
                databaseValue = Item["forma_pagamento"].GetFormattedValue();
                // The payment form comes from the fixed ComboBox4 list; if FindComboBoxItem
                // returns null, reading item.Text throws and the combo is cleared.
                global::RadComboBoxDataItem item = global::PROJETO.Utility.FindComboBoxItem(this.PageProvider.ComboBox4Items, databaseValue);
                this.ComboBox4.Text = item.Text;
                this.ComboBox4.SelectedValue = item.Value;
                this.ComboBox4.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.ComboBox4.SelectedValue = "";
                this.ComboBox4.Text = "";
            }
            try {
                if ((Item != null)) {
                    // The decimal point of the stored value is replaced by a comma to fit the
                    // "99999999,99" mask, so "150.50" is shown as "150,50".
                    this.RadTextBox2.Text = Item["LANC_VALOR"].GetFormattedValue().Replace(".", ",");
                }
                else {
                    this.RadTextBox2.Text = "";
                }
            }
            catch (System.Exception ) {
                this.RadTextBox2.Text = "";
            }
            try {
                if ((Item != null)) {
                    this.DatePicker2.SelectedDate = System.Convert.ToDateTime(Item["DataRecebido"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    this.DatePicker2.SelectedDate = null;
                }
            }
            catch (System.Exception ) {
                this.DatePicker2.SelectedDate = null;
            }
            try {
                databaseValue = Item["id_membro"].GetFormattedValue();
                this.SelectComboItem(this.ComboBox5, this.PageProvider.ComboBox5Provider, databaseValue);
                this.ComboBox5.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.ComboBox5.SelectedValue = "";
                this.ComboBox5.Text = "";
            }
            try {
                databaseValue = Item["COR_ID"].GetFormattedValue();
                this.SelectComboItem(this.CBCorrentista, this.PageProvider.CBCorrentistaProvider, databaseValue);
                this.CBCorrentista.Attributes.Add("AllowFilter", "False");
            }
            catch (System.Exception ) {
                this.CBCorrentista.SelectedValue = "";
                this.CBCorrentista.Text = "";
            }
            try {
                // The client handler is attached before the value is read, so it is present even
                // when reading tipo_ofertante fails; a null or DBNull value gives an unchecked
                // box, DBNull through the InvalidCastException that Convert.ToBoolean throws.
                this.RadCheckBox2.Attributes.Add("OnClick", "InitiateEditAuto();");
                this.RadCheckBox2.Checked = (Item["tipo_ofertante"].Value != null 
                            && System.Convert.ToBoolean(Item["tipo_ofertante"].Value));
            }
            catch (System.Exception ) {
                this.RadCheckBox2.Checked = false;
            }
            // Masks are applied after the values are assigned so the masked inputs format the
            // loaded text.
            this.ApplyMasks(this.RadTextBox1);
            this.ApplyMasks(this.DPData);
            this.ApplyMasks(this.RadTextBox2);
            this.ApplyMasks(this.DatePicker2);
            this.ApplyMasks(this.TXTMes);
            // Page Initializations
            this.InitializePageContent();
            // The base page's own loading runs only after all controls hold the record's values.
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Sets a combo from a stored key without loading its full list. It only looks the item up
        /// when the combo has no items yet and the key is not empty; for example, an empty combo
        /// with key "12" gets the text and value of item 12. In every other case, including a combo
        /// that already holds items or a key with no matching item, both Text and SelectedValue are
        /// cleared.
        /// </summary>
        private void SelectComboItem(Telerik.Web.UI.RadComboBox Combo, PROJETO.DataProviders.GeneralDataProvider Provider, string Value) {
            if (((Combo.Items.Count == 0) 
                        && (string.IsNullOrEmpty(Value) == false))) {
                PROJETO.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetComboItem(Provider, Value);
                if ((Item != null)) {
                    Combo.Text = this.PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = this.PageProvider.GetItemValue(Provider, Item).ToString();
                    // Marked only when an item was found, as in DefinePageContent.
                    Combo.Attributes.Add("AllowFilter", "False");
                    return;
                }
            }
            Combo.Text = null;
            Combo.SelectedValue = null;
        }
        
        /// <summary>
        /// Rebuilds the alias snapshot of an item. A new dictionary is created on each call, so the
        /// Add calls at the end never meet a duplicate key. Each field is read in its own try:
        /// numbers go through long.Parse and fall back to 0, texts fall back to "", dates and
        /// booleans fall back to null or false; for example a GC_ID shown as "12" gives 12 and an
        /// empty one gives 0. A null Item gives the defaults for every field.
        /// </summary>
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            // The dictionary was just created, so this Clear has nothing to remove.
            this.PageProvider.AliasVariables.Clear();
            try {
                if ((Item != null)) {
                    this.LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue();
                }
                else {
                    this.LANC_DESCRICAOField = "";
                }
            }
            catch (System.Exception ) {
                this.LANC_DESCRICAOField = "";
            }
            try {
                if ((Item != null)) {
                    this.GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue());
                }
                else {
                    this.GC_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.GC_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue());
                }
                else {
                    this.CAT_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.CAT_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    // Date fields use the same day/month/year format and conversion as
                    // DefinePageContent, so a value that displays in the picker also converts
                    // here.
                    this.LANC_DATAField = System.Convert.ToDateTime(Item["LANC_DATA"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    this.LANC_DATAField = null;
                }
            }
            catch (System.Exception ) {
                this.LANC_DATAField = null;
            }
            try {
                if ((Item != null)) {
                    this.CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue());
                }
                else {
                    this.CT_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.CT_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    this.forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
                }
                else {
                    this.forma_pagamentoField = "";
                }
            }
            catch (System.Exception ) {
                this.forma_pagamentoField = "";
            }
            try {
                if ((Item != null)) {
                    // The formatted value has its point replaced by a comma before double.Parse
                    // under the current culture; in a culture with a comma decimal separator
                    // "150.50" becomes 150.5.
                    this.LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue().Replace(".", ","));
                }
                else {
                    this.LANC_VALORField = 0;
                }
            }
            catch (System.Exception ) {
                this.LANC_VALORField = 0;
            }
            try {
                if ((Item != null)) {
                    this.DataRecebidoField = System.Convert.ToDateTime(Item["DataRecebido"].GetFormattedValue("dd/MM/yyyy"));
                }
                else {
                    this.DataRecebidoField = null;
                }
            }
            catch (System.Exception ) {
                this.DataRecebidoField = null;
            }
            try {
                if ((Item != null)) {
                    this.id_membroField = long.Parse(Item["id_membro"].GetFormattedValue());
                }
                else {
                    this.id_membroField = 0;
                }
            }
            catch (System.Exception ) {
                this.id_membroField = 0;
            }
            try {
                if ((Item != null)) {
                    this.COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue());
                }
                else {
                    this.COR_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.COR_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    // Convert.ToBoolean throws on DBNull, which the catch turns into false.
                    this.tipo_ofertanteField = System.Convert.ToBoolean(Item["tipo_ofertante"].Value);
                }
                else {
                    this.tipo_ofertanteField = false;
                }
            }
            catch (System.Exception ) {
                this.tipo_ofertanteField = false;
            }
            try {
                // Taken from the TXTMes control, not from the item, so it holds whatever
                // ShowFormulas last wrote there.
                this.TXTMesField = this.TXTMes.Text;
            }
            catch (System.Exception ) {
                this.TXTMesField = "";
            }
            try {
                if ((Item != null)) {
                    // The fields from here on are not shown in the form; they are read from the
                    // item only so that the alias snapshot covers every column.
                    this.LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.LANC_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.LANC_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    this.LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();
                }
                else {
                    this.LANC_TIPOField = "";
                }
            }
            catch (System.Exception ) {
                this.LANC_TIPOField = "";
            }
            try {
                if ((Item != null)) {
                    this.LANC_PAGOField = global::PROJETO.Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
                }
                else {
                    this.LANC_PAGOField = false;
                }
            }
            catch (System.Exception ) {
                this.LANC_PAGOField = false;
            }
            try {
                if ((Item != null)) {
                    // Parsed with the current culture from the provider's formatted text; text
                    // that does not parse leaves null.
                    this.LANC_DATA_HORA_INCLUSAOField = System.DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.LANC_DATA_HORA_INCLUSAOField = null;
                }
            }
            catch (System.Exception ) {
                this.LANC_DATA_HORA_INCLUSAOField = null;
            }
            try {
                if ((Item != null)) {
                    this.CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.CC_IDField = 0;
                }
            }
            catch (System.Exception ) {
                this.CC_IDField = 0;
            }
            try {
                if ((Item != null)) {
                    this.nota_reciboField = Item["nota_recibo"].GetFormattedValue();
                }
                else {
                    this.nota_reciboField = "";
                }
            }
            catch (System.Exception ) {
                this.nota_reciboField = "";
            }
            try {
                if ((Item != null)) {
                    this.plano_contaField = Item["plano_conta"].GetFormattedValue();
                }
                else {
                    this.plano_contaField = "";
                }
            }
            catch (System.Exception ) {
                this.plano_contaField = "";
            }
            try {
                if ((Item != null)) {
                    this.CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue();
                }
                else {
                    this.CAT_NOMEField = "";
                }
            }
            catch (System.Exception ) {
                this.CAT_NOMEField = "";
            }
            try {
                if ((Item != null)) {
                    this.mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.mesReferenciaField = 0;
                }
            }
            catch (System.Exception ) {
                this.mesReferenciaField = 0;
            }
            try {
                if ((Item != null)) {
                    this.anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.anoReferenciaField = 0;
                }
            }
            catch (System.Exception ) {
                this.anoReferenciaField = 0;
            }
            try {
                if ((Item != null)) {
                    this.CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else {
                    this.CriadoPorField = "";
                }
            }
            catch (System.Exception ) {
                this.CriadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.AtualizadoEmField = null;
                }
            }
            catch (System.Exception ) {
                this.AtualizadoEmField = null;
            }
            try {
                if ((Item != null)) {
                    this.AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else {
                    this.AtualizadoPorField = "";
                }
            }
            catch (System.Exception ) {
                this.AtualizadoPorField = "";
            }
            try {
                if ((Item != null)) {
                    this.anexo2Field = Item["anexo2"].GetFormattedValue();
                }
                else {
                    this.anexo2Field = "";
                }
            }
            catch (System.Exception ) {
                this.anexo2Field = "";
            }
            try {
                if ((Item != null)) {
                    this.anexo3Field = Item["anexo3"].GetFormattedValue();
                }
                else {
                    this.anexo3Field = "";
                }
            }
            catch (System.Exception ) {
                this.anexo3Field = "";
            }
            try {
                if ((Item != null)) {
                    this.idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.idLancamentoMissaoField = 0;
                }
            }
            catch (System.Exception ) {
                this.idLancamentoMissaoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
                }
                else {
                    this.mesRecebidoField = 0;
                }
            }
            catch (System.Exception ) {
                this.mesRecebidoField = 0;
            }
            try {
                if ((Item != null)) {
                    this.codIgrejaField = Item["codIgreja"].GetFormattedValue();
                }
                else {
                    this.codIgrejaField = "";
                }
            }
            catch (System.Exception ) {
                this.codIgrejaField = "";
            }
            // Every alias key is the member name itself; numeric fields are stored as long or
            // double, dates as nullable DateTime, and the Param* entries as their resolved
            // strings, with ParamData and ParamDataRecebido possibly null.
            this.PageProvider.AliasVariables.Add("LANC_DESCRICAOField", this.LANC_DESCRICAOField);
            this.PageProvider.AliasVariables.Add("GC_IDField", this.GC_IDField);
            this.PageProvider.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
            this.PageProvider.AliasVariables.Add("LANC_DATAField", this.LANC_DATAField);
            this.PageProvider.AliasVariables.Add("CT_IDField", this.CT_IDField);
            this.PageProvider.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
            this.PageProvider.AliasVariables.Add("LANC_VALORField", this.LANC_VALORField);
            this.PageProvider.AliasVariables.Add("DataRecebidoField", this.DataRecebidoField);
            this.PageProvider.AliasVariables.Add("id_membroField", this.id_membroField);
            this.PageProvider.AliasVariables.Add("COR_IDField", this.COR_IDField);
            this.PageProvider.AliasVariables.Add("tipo_ofertanteField", this.tipo_ofertanteField);
            this.PageProvider.AliasVariables.Add("TXTMesField", this.TXTMesField);
            this.PageProvider.AliasVariables.Add("LANC_IDField", this.LANC_IDField);
            this.PageProvider.AliasVariables.Add("LANC_TIPOField", this.LANC_TIPOField);
            this.PageProvider.AliasVariables.Add("LANC_PAGOField", this.LANC_PAGOField);
            this.PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", this.LANC_DATA_HORA_INCLUSAOField);
            this.PageProvider.AliasVariables.Add("CC_IDField", this.CC_IDField);
            this.PageProvider.AliasVariables.Add("nota_reciboField", this.nota_reciboField);
            this.PageProvider.AliasVariables.Add("plano_contaField", this.plano_contaField);
            this.PageProvider.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);
            this.PageProvider.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            this.PageProvider.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            this.PageProvider.AliasVariables.Add("anexo2Field", this.anexo2Field);
            this.PageProvider.AliasVariables.Add("anexo3Field", this.anexo3Field);
            this.PageProvider.AliasVariables.Add("idLancamentoMissaoField", this.idLancamentoMissaoField);
            this.PageProvider.AliasVariables.Add("mesRecebidoField", this.mesRecebidoField);
            this.PageProvider.AliasVariables.Add("codIgrejaField", this.codIgrejaField);
            // The parameters are stored as well, so that OnSaveSucceeded can read them back from
            // AliasVariables when building the redirect.
            this.PageProvider.AliasVariables.Add("ParamIdLanc", this.ParamIdLanc);
            this.PageProvider.AliasVariables.Add("ParamCategoria", this.ParamCategoria);
            this.PageProvider.AliasVariables.Add("ParamCentroCusto", this.ParamCentroCusto);
            this.PageProvider.AliasVariables.Add("ParamForma", this.ParamForma);
            this.PageProvider.AliasVariables.Add("ParamConta", this.ParamConta);
            this.PageProvider.AliasVariables.Add("ParamData", this.ParamData);
            this.PageProvider.AliasVariables.Add("ParamDesc", this.ParamDesc);
            this.PageProvider.AliasVariables.Add("ParamGrupo", this.ParamGrupo);
            this.PageProvider.AliasVariables.Add("ParamDataRecebido", this.ParamDataRecebido);
            // Gives users of the dictionary a reference to this page object.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// The members from here to codIgrejaField hold the snapshot written by InitializeAlias;
        /// their initial values equal the fallbacks used there when a field can't be read.
        /// </summary>
        public string LANC_DESCRICAOField = "";
        
        public long GC_IDField = 0;
        
        public long CAT_IDField = 0;
        
        public long CT_IDField = 0;
        
        public string forma_pagamentoField = "";
        
        public double LANC_VALORField = 0;
        
        public long id_membroField = 0;
        
        public long COR_IDField = 0;
        
        public string TXTMesField = "";
        
        public long LANC_IDField = 0;
        
        public string LANC_TIPOField = "";
        
        public bool LANC_PAGOField = false;
        
        public System.Nullable<System.DateTime> LANC_DATA_HORA_INCLUSAOField = null;
        
        public long CC_IDField = 0;
        
        public string nota_reciboField = "";
        
        public string plano_contaField = "";
        
        public string CAT_NOMEField = "";
        
        public long mesReferenciaField = 0;
        
        public long anoReferenciaField = 0;
        
        public string CriadoPorField = "";
        
        public System.Nullable<System.DateTime> AtualizadoEmField = null;
        
        public string AtualizadoPorField = "";
        
        public string anexo2Field = "";
        
        public string anexo3Field = "";
        
        public long idLancamentoMissaoField = 0;
        
        public long mesRecebidoField = 0;
        
        public string codIgrejaField = "";
        
        /// <summary>
        /// Filled in OnInit from the query string, the session or a default, and copied into
        /// AliasVariables by InitializeAlias; the initial "" is replaced on every request that
        /// reaches OnInit.
        /// </summary>
        public string ParamIdLanc = "";
        
        public string ParamCategoria = "";
        
        public string ParamCentroCusto = "";
        
        public string ParamForma = "";
        
        public string ParamConta = "";
        
        public string ParamData = "";
        
        public string ParamDesc = "";
        
        public string ParamGrupo = "";
        
        public string ParamDataRecebido = "";
        
        /// <summary>
        /// Runs after a successful save. Four email calls follow, each in its own try so one
        /// failure doesn't stop the rest: on insert, the contribution mail only when CheckNotEmpty
        /// accepts id_membroField and the account-holder mail always; otherwise both mails with the
        /// update label. It then redirects back to this page with the current parameters and no id,
        /// ready for the next entry.
        /// </summary>
        protected void ___Form1_OnSaveSucceeded(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            try {
                if (((this.PageState == COMPONENTS.Data.FormStateEnum.Insert) 
                            && global::PROJETO.ServerValidation.CheckNotEmpty(this.id_membroField))) {
                    // The category name comes from the auxiliary category provider keyed by
                    // SetParametersValues; LANC_DATAField.ToString() on an empty nullable date
                    // gives "", and the numbers are formatted with the current culture.
                    global::EmailComprovanteContribuicaoSendEmail.Send(this.PageProvider.AUX_TB_CATEGORIAProvider["CAT_NOME"].GetFormattedValue(), this.LANC_DATAField.ToString(), this.id_membroField.ToString(), this.LANC_VALORField.ToString(), this.forma_pagamentoField, "Contribuição");
                }
            }
            catch (Exception ex) {
                // A failed send is reported through PageErrors and ShowErrors while the remaining
                // steps still run.
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
            try {
                if ((this.PageState != COMPONENTS.Data.FormStateEnum.Insert)) {
                    global::EmailComprovanteContribuicaoSendEmail.Send(this.PageProvider.AUX_TB_CATEGORIAProvider["CAT_NOME"].GetFormattedValue(), this.LANC_DATAField.ToString(), this.id_membroField.ToString(), this.LANC_VALORField.ToString(), this.forma_pagamentoField, "Contribuição - Atualização");
                }
            }
            catch (Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
            try {
                if ((this.PageState == COMPONENTS.Data.FormStateEnum.Insert)) {
                    // The account-holder mail passes COR_IDField where the contribution mail
                    // passes id_membroField; the other arguments are the same.
                    global::EmailComprovanteCorrentistaSendEmail.Send(this.PageProvider.AUX_TB_CATEGORIAProvider["CAT_NOME"].GetFormattedValue(), this.LANC_DATAField.ToString(), this.COR_IDField.ToString(), this.LANC_VALORField.ToString(), this.forma_pagamentoField, "Contribuição");
                }
            }
            catch (Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
            try {
                if ((this.PageState != COMPONENTS.Data.FormStateEnum.Insert)) {
                    global::EmailComprovanteCorrentistaSendEmail.Send(this.PageProvider.AUX_TB_CATEGORIAProvider["CAT_NOME"].GetFormattedValue(), this.LANC_DATAField.ToString(), this.COR_IDField.ToString(), this.LANC_VALORField.ToString(), this.forma_pagamentoField, "Contribuição - Atualização");
                }
            }
            catch (Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
            try {
                string query;
                // ResolveUrl turns the app-relative path into a site path; each {Name} placeholder
                // is then replaced in turn.
                query = this.ResolveUrl(@"~/Finaneiro/CentroCusto/LancamentoReceitaCCPage.aspx?ParamIdLanc={ParamIdLanc}&ParamCategoria={ParamCategoria}&ParamCentroCusto={ParamCentroCusto}&ParamForma={ParamForma}&ParamConta={ParamConta}&ParamData={ParamData}&ParamDesc={ParamDesc}&ParamGrupo={ParamGrupo}&ParamDataRecebido={ParamDataRecebido}");
                // The id is left empty, so OnInit of the next request finds no id in the URL,
                // falls back to the session, and otherwise uses "0".
                query = query.Replace("{ParamIdLanc}", "");
                query = query.Replace("{ParamCategoria}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamCategoria"]).ToString());
                query = query.Replace("{ParamCentroCusto}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamCentroCusto"]).ToString());
                query = query.Replace("{ParamForma}", System.Uri.EscapeDataString(System.Convert.ToString(this.PageProvider.AliasVariables["ParamForma"])));
                query = query.Replace("{ParamConta}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamConta"]).ToString());
                // A null ParamData converts to DateTime.MinValue, whose culture-formatted text is
                // escaped and sent as the date parameter.
                query = query.Replace("{ParamData}", System.Uri.EscapeDataString(System.Convert.ToDateTime(this.PageProvider.AliasVariables["ParamData"]).ToString()));
                // Free-text values are escaped with EscapeDataString so spaces and "&" can't break
                // the query string.
                query = query.Replace("{ParamDesc}", System.Uri.EscapeDataString(System.Convert.ToString(this.PageProvider.AliasVariables["ParamDesc"])));
                query = query.Replace("{ParamGrupo}", System.Convert.ToDouble(this.PageProvider.AliasVariables["ParamGrupo"]).ToString());
                query = query.Replace("{ParamDataRecebido}", "");
                try {
                    // Exceptions raised by the redirect itself are swallowed so they don't reach
                    // the outer error display.
                    this.Response.Redirect(query);
                }
                catch (Exception ) {
                }
            }
            catch (Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        protected void ___Form1_OnSaveFailed(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            try {
                // A failed save only shows a client alert about the required fields; the item's
                // errors are handled by the base page.
                this.AjaxPanel.Alert("Verifique os campos obrigatórios *");
                }
            catch (Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// ExecuteServerCommandRequest
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            // Server command requests are routed to the base page's local command handling
            // unchanged.
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Builds the item for a Grid1 row: the provider's current item is reused when it has one,
        /// otherwise a new item is created. Relation fields are set first, then the five grid
        /// columns are copied from GridData, the grid provider's aliases are refreshed, and
        /// validation runs only when asked. Any other grid id returns null.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {
            PROJETO.DataProviders.GeneralDataProviderItem Item = null;
            switch (GridId)
            {
                case "Grid1":
                    Item = this.PageProvider.GridLancamentoEntradaCentroCustoProvider.DataProvider.Item == null ? this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GetDataProviderItem() : this.PageProvider.GridLancamentoEntradaCentroCustoProvider.DataProvider.Item;
                    this.PageProvider.GridLancamentoEntradaCentroCustoProvider.RaiseSetRelationFields(this.PageProvider.GridLancamentoEntradaCentroCustoProvider, Item);
                    Item.SetFieldValue(Item["Nome"], this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GridData["Nome"]);
                    Item.SetFieldValue(Item["CAT_NOME"], this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GridData["CAT_NOME"]);
                    Item.SetFieldValue(Item["LANC_DATA"], this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GridData["LANC_DATA"]);
                    Item.SetFieldValue(Item["LANC_VALOR"], this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GridData["LANC_VALOR"]);
                    Item.SetFieldValue(Item["forma_pagamento"], this.PageProvider.GridLancamentoEntradaCentroCustoProvider.GridData["forma_pagamento"]);
                    this.PageProvider.GridLancamentoEntradaCentroCustoProvider.InitializeAlias(Item);
                    if (EnableValidation)
                    {
                        this.PageProvider.GridLancamentoEntradaCentroCustoProvider.Validate(Item);
                    }
                    break;
            }
            return Item;
        }
        
        /// <summary>
        /// Applies the operation rights to Grid1: without insert rights the command bar is hidden,
        /// without update rights a first column of edit type is hidden, and without delete rights a
        /// last column that is a button column with the Delete command is hidden.
        /// </summary>
        public override void setGridPerm()
        {
            if (!this.PageOperations.AllowInsert)
            {
                this.Grid1.MasterTableView.CommandItemDisplay = Telerik.Web.UI.GridCommandItemDisplay.None;
            }
            if (this.Grid1.Columns[0] is Telerik.Web.UI.GridEditCommandColumn && !this.PageOperations.AllowUpdate)
            {
                this.Grid1.Columns[0].Visible = false;
            }
            if ((this.Grid1.Columns.Count > 0 && this.Grid1.Columns[this.Grid1.Columns.Count - 1] is Telerik.Web.UI.GridButtonColumn && ((Telerik.Web.UI.GridButtonColumn)this.Grid1.Columns[this.Grid1.Columns.Count - 1]).CommandName == "Delete")
            && !this.PageOperations.AllowDelete)
            {
                this.Grid1.Columns[this.Grid1.Columns.Count - 1].Visible = false;
            }
        }
        
        /// <summary>
        /// Sets up editors and filter cells as grid items are created. For an item in edit mode
        /// with an edit column and update rights, the edit column header toggles: a visible 20 px
        /// column becomes 70 px, any other width becomes 20 px. The five column editors are set to
        /// 78 px, GridColumn3 gets the date mask and GridColumn4 the value mask. For the filter
        /// row, seven columns get the hasFilterButton CSS class.
        /// </summary>
        protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridEditableItem) && e.Item.IsInEditMode) {
                if ((this.Grid1.Columns[0].ColumnType == "GridEditCommandColumn" 
                            && this.PageOperations.AllowUpdate)) {
                    if ((this.Grid1.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20) 
                                && this.Grid1.Columns[0].Visible)) {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70);
                    }
                    else {
                        this.Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20);
                    }
                }
                Telerik.Web.UI.GridEditableItem item = ((Telerik.Web.UI.GridEditableItem)(e.Item));
                // Selected Columns Editors
                System.Web.UI.WebControls.TextBox editor;
                editor = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn1"))).TextBoxControl;
                editor.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                editor = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn2"))).TextBoxControl;
                editor.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                Telerik.Web.UI.RadDatePicker editor1 = ((Telerik.Web.UI.GridDateTimeColumnEditor)(item.EditManager.GetColumnEditor("GridColumn3"))).PickerControl;
                editor1.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // The grid date editor uses the dd/MM/yyyy mask with ten characters, matching the
                // form's date pickers.
                global::PROJETO.Mask.SetMask(editor1.DateInput, @"dd/MM/yyyy", 10, false);
                // onblur and isGrid attributes are added before ApplyMasks so the applied mask
                // sees them on the editor.
                editor1.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                editor1.DateInput.Attributes.Add("isGrid", "true");
                this.ApplyMasks(editor1.DateInput);
                editor = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn4"))).TextBoxControl;
                editor.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // Same 99999999,99 value mask as RadTextBox2 in DefineMask.
                global::PROJETO.Mask.SetMask(editor, @"99999999,99", 11, true);
                editor.Attributes.Add("onblur", "OnMaskBlur();");
                editor.Attributes.Add("isGrid", "true");
                this.ApplyMasks(editor);
                editor = ((Telerik.Web.UI.GridTextBoxColumnEditor)(item.EditManager.GetColumnEditor("GridColumn5"))).TextBoxControl;
                editor.Width = System.Web.UI.WebControls.Unit.Pixel(78);
                // The base page finishes its own setup only after the editors above are
                // configured.
                this.GridItemCreatedFinished(sender, e);
            }
            else {
                if ((e.Item is Telerik.Web.UI.GridFilteringItem)) {
                    Telerik.Web.UI.GridFilteringItem filterItem = ((Telerik.Web.UI.GridFilteringItem)(e.Item));
                    filterItem["GridColumn1"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn2"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn3"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn4"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn5"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn6"].CssClass = @"hasFilterButton";
                    filterItem["GridColumn7"].CssClass = @"hasFilterButton";
                }
            }
        }
        
        /// <summary>
        /// Hides the page-size combo and its label in the pager, so the user can change pages but
        /// not the page size.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e) {
            if ((e.Item is Telerik.Web.UI.GridPagerItem)) {
                Telerik.Web.UI.GridPagerItem pager = ((Telerik.Web.UI.GridPagerItem)(e.Item));
                Telerik.Web.UI.RadComboBox combo = ((Telerik.Web.UI.RadComboBox)(pager.FindControl("PageSizeComboBox")));
                combo.Visible = false;
                System.Web.UI.WebControls.Label label = ((System.Web.UI.WebControls.Label)(pager.FindControl("ChangePageSizeLabel")));
                label.Visible = false;
            }
        }
        
        /// <summary>
        /// Handles every Grid1 command. InitInsert and Edit close each other so an insert row and
        /// an edit row are never open together, ExpandCollapse keeps one row expanded, and export
        /// commands turn paging off. Other commands on a data row select that row in the grid
        /// provider and then act on it: GridColumn6 reopens this page on the row's LANC_ID, and
        /// GridColumn7 opens the deletion page in a modal window. A Filter command sets the
        /// column's filter function.
        /// </summary>
        protected void Grid1_ItemCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            if ((e.CommandName == "InitInsert")) {
                // Starting an insert closes any row that is being edited.
                grid.MasterTableView.ClearEditItems();
            }
            if ((e.CommandName == "Edit")) {
                // Starting an edit closes any insert row.
                e.Item.OwnerTableView.IsItemInserted = false;
            }
            if ((e.CommandName == "ExpandCollapse")) {
                // Collapses every other row, so expanding one row leaves only that row open.
                foreach (Telerik.Web.UI.GridItem item in e.Item.OwnerTableView.Items) {
                    if (item.Expanded && item != e.Item) {
                        item.Expanded = false;
                    }
                }
            }
            if (((e.CommandName == "ExportToWord" 
                        || (e.CommandName == "ExportToPdf" 
                        || (e.CommandName == "ExportToExcel" 
                        || (e.CommandName == "ExportToCsv")))))) {
                // Paging is turned off and IgnorePaging set so the export covers every row, not
                // just the current page.
                grid.AllowPaging = false;
                grid.ExportSettings.IgnorePaging = true;
                grid.ExportSettings.OpenInNewWindow = true;
            }
            if (((e.Item is Telerik.Web.UI.GridDataItem) 
                        && (((e.Item is Telerik.Web.UI.GridDataInsertItem == false) 
                        && ((e.Item is Telerik.Web.UI.GridEditFormInsertItem == false) 
                        && ((e.CommandName != "Cancel") 
                        && ((e.CommandName != "Update") 
                        && (e.CommandName != "Insert")))))))) {
                // Only reached for plain data rows and for commands other than Cancel, Update and
                // Insert, which the dedicated handlers process.
                PROJETO.DataProviders.GeneralGridProvider provider = GetGridProvider(grid);
                System.Collections.Hashtable hashTable = new System.Collections.Hashtable();
                Telerik.Web.UI.GridDataItem dataItem = ((Telerik.Web.UI.GridDataItem)(e.Item));
                // A numeric CommandArgument names the row index on the current page, so the
                // command acts on that row instead of the row that raised it.
                if (((e.CommandArgument != null) 
                            && (e.CommandArgument.ToString() != string.Empty))) {
                    int index = 0;
                    if (int.TryParse(e.CommandArgument.ToString(), out index)) {
                        dataItem = e.Item.OwnerTableView.Items[index];
                    }
                }
                dataItem.ExtractValues(hashTable);
                // Rebuilds FiltroAtual with the month, year and cost-centre conditions before the
                // row's key conditions are added to it.
                this.InitializeGridData(grid);
                string filter = "";
                System.Collections.Generic.Dictionary<string, COMPONENTS.Data.FieldBase> fieldList = provider.DataProvider.CreateItemFields();
                // For each data key, the value is stored under the field alias when one exists,
                // otherwise under the key name, and an equality clause typed by the field's
                // FieldType is appended; a key with no matching field is typed as String.
                foreach (string key in dataItem.OwnerTableView.DataKeyNames) {
                    hashTable[(provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "" ? provider.DataProvider.Item.GetFieldAliasByFieldName(key) : key)] = dataItem.GetDataKeyValue(key);
                    COMPONENTS.Data.FieldBase field = provider.DataProvider.GetFieldByName(fieldList, key);
                    COMPONENTS.Data.FieldType dataType = (field != null ? field.FieldType : COMPONENTS.Data.FieldType.String);
                    if (provider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
                        filter += (string.Format("{0} = {1} AND ", this.Dao.PoeColAspas(key), this.Dao.ToSql(hashTable[provider.DataProvider.Item.GetFieldAliasByFieldName(key)].ToString(), dataType)));
                    else
                        filter += (string.Format("{0} = {1} AND ", this.Dao.PoeColAspas(key), this.Dao.ToSql(hashTable[key].ToString(), dataType)));
                }
                if ((filter.Length > 0)) {
                    if (string.IsNullOrEmpty(provider.DataProvider.FiltroAtual)) {
                        // Substring(0, Length - 5) removes the trailing " AND ", which is five
                        // characters long, so "A = 1 AND " becomes "A = 1".
                        provider.DataProvider.FiltroAtual = filter.Substring(0, filter.Length - 5);
                    }
                    else {
                        // An existing filter is wrapped in parentheses and combined with AND so
                        // the row condition can't change how the existing conditions group.
                        provider.DataProvider.FiltroAtual = (string.Format("({0}) AND {1}", provider.DataProvider.FiltroAtual, filter.Substring(0, filter.Length - 5)));
                    }
                }
                // Positions the grid provider on the chosen row; the cases below read its LANC_ID
                // from provider.DataProvider.Item.
                provider.SelectItem(this, grid.ID, hashTable);
                switch (e.CommandName) {
                    case "GridColumn6":
                        try {
                            string query;
                            query = this.ResolveUrl(@"~/Finaneiro/CentroCusto/LancamentoReceitaCCPage.aspx?ParamIdLanc={ParamIdLanc}&ParamCategoria={ParamCategoria}&ParamCentroCusto={ParamCentroCusto}&ParamForma={ParamForma}&ParamConta={ParamConta}&ParamData={ParamData}&ParamDesc={ParamDesc}&ParamGrupo={ParamGrupo}&ParamDataRecebido={ParamDataRecebido}");
                            // Only the id is filled; every other parameter is left empty, so
                            // OnInit of the reopened page falls back to the session or the
                            // defaults.
                            query = query.Replace("{ParamIdLanc}", System.Convert.ToInt32(provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                            query = query.Replace("{ParamCategoria}", "");
                            query = query.Replace("{ParamCentroCusto}", "");
                            query = query.Replace("{ParamForma}", "");
                            query = query.Replace("{ParamConta}", "");
                            query = query.Replace("{ParamData}", "");
                            query = query.Replace("{ParamDesc}", "");
                            query = query.Replace("{ParamGrupo}", "");
                            query = query.Replace("{ParamDataRecebido}", "");
                            try {
                                this.Response.Redirect(query);
                            }
                            catch (Exception ) {
                            }
                        }
                        catch (Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                    case "GridColumn7":
                        try {
                            string query;
                            query = this.ResolveUrl(@"~/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID={ParamLancID}");
                            query = query.Replace("{ParamLancID}", System.Convert.ToInt32(provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                            try {
                                // The deletion page is opened on the client by the Navigate
                                // script, as a modal window, with only the entry id passed.
                                this.AjaxPanel.ResponseScripts.Add("Navigate('" + query + "', true, null, { Modal: true, Center: false });");
                            }
                            catch (Exception ) {
                            }
                        }
                        catch (Exception ex) {
                            this.PageErrors.Add("Error", ex.Message);
                            this.ShowErrors();
                        }
                        break;
                }
            }
            if ((e.CommandName == "Filter")) {
                System.Web.UI.Pair filter = ((System.Web.UI.Pair)(e.CommandArgument));
                // For a Filter command the argument is a Pair whose First is the filter function
                // name and whose Second is the column's unique name; Enum.Parse throws on a name
                // that is not a GridKnownFunction.
                grid.MasterTableView.Columns.FindByUniqueName(filter.Second.ToString()).CurrentFilterFunction = ((Telerik.Web.UI.GridKnownFunction)(System.Enum.Parse(typeof(Telerik.Web.UI.GridKnownFunction), filter.First.ToString())));
            }
        }
        
        /// <summary>
        /// Maps the name of a column's .NET data type to the field type that ToSql uses for
        /// quoting. Double is mapped to Decimal and Long to Int64; any name not listed, such as
        /// "Single" or "String", gives String.
        /// </summary>
        protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType)
        {
            switch (dataType)
            {
                case "Binary":
                    return COMPONENTS.Data.FieldType.Binary;
                case "Boolean":
                    return COMPONENTS.Data.FieldType.Bool;
                case "DateTime":
                    return COMPONENTS.Data.FieldType.DateTime;
                case "Decimal":
                    return COMPONENTS.Data.FieldType.Decimal;
                case "Double":
                    return COMPONENTS.Data.FieldType.Decimal;
                case "Int32":
                    return COMPONENTS.Data.FieldType.Int32;
                case "Int64":
                    return COMPONENTS.Data.FieldType.Int64;
                case "Long":
                    return COMPONENTS.Data.FieldType.Int64;
                case "Memo":
                    return COMPONENTS.Data.FieldType.Memo;
                default:
                    return COMPONENTS.Data.FieldType.String;
            }
        }

        public override void RefreshOnNavigation()
        {
            // Navigating to another record closes any open grid edit or insert row.
            this.Grid1.MasterTableView.ClearEditItems();
            this.Grid1.MasterTableView.IsItemInserted = false;
        }
        
        /// <summary>
        /// Removes the Between and NotBetween entries from the grid's filter menu. The index only
        /// advances when nothing was removed, because RemoveAt shifts the next entry into the same
        /// slot; with [EqualTo, Between, NotBetween, Contains], Between is removed at 1, NotBetween
        /// moves to 1, is checked again and removed.
        /// </summary>
        protected void Grid_Init(object sender, System.EventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(sender));
            Telerik.Web.UI.GridFilterMenu menu = grid.FilterMenu;
            int i = 0;
            while ((i < menu.Items.Count)) {
                if (((menu.Items[i].Value == "Between") 
                            || (menu.Items[i].Value == "NotBetween"))) {
                    menu.Items.RemoveAt(i);
                }
                else {
                    i = (i + 1);
                }
            }
        }
        
        /// <summary>
        /// Loads one page of rows whenever the grid needs data. Each column's active filter
        /// function becomes an SQL condition, and the conditions are joined with AND; "Contains"
        /// with value "ab" gives a LIKE test against "%ab%", "StartsWith" against "ab%". When any
        /// condition exists, the grid's own FilterExpression is cleared and InitialFilter is set to
        /// the parenthesised FiltroAtual plus the conditions. Sorting and the page request follow.
        /// </summary>
        protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e) {
            int count = 0;
            string countFilter = "";
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            // FiltroAtual is rebuilt with the month, year and cost-centre conditions before it is
            // combined with the column filters below.
            this.InitializeGridData(grid);
            foreach (Telerik.Web.UI.GridColumn item in grid.MasterTableView.Columns) {
                switch (item.CurrentFilterFunction.ToString()) {
                    case "Contains":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasContains = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += this.Dao.PoeColAspas(aliasContains) + " LIKE " + this.Dao.ToSql("%" + item.CurrentFilterValue + "%", ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "DoesNotContain":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasDoesNotContain = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += this.Dao.PoeColAspas(aliasDoesNotContain) + " NOT LIKE " + this.Dao.ToSql("%" + item.CurrentFilterValue + "%", ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "StartsWith":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasStartsWith = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += this.Dao.PoeColAspas(aliasStartsWith) + " LIKE " + this.Dao.ToSql(item.CurrentFilterValue + "%", ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "EndsWith":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasEndsWith = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += this.Dao.PoeColAspas(aliasEndsWith) + " LIKE " + this.Dao.ToSql("%" + item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "EqualTo":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasEqualTo = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += this.Dao.PoeColAspas(aliasEqualTo) + " = " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "NotEqualTo":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasNotEqualTo = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += "Not " + aliasNotEqualTo + " = " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "GreaterThan":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasGreaterThan = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasGreaterThan + " > " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "LessThan":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasLessThan = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasLessThan + " < " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "GreaterThanOrEqualTo":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasGreaterThanOrEqualTo = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasGreaterThanOrEqualTo+ " >= " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "LessThanOrEqualTo":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasLessThanOrEqualTo = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasLessThanOrEqualTo + " <= " + this.Dao.ToSql(item.CurrentFilterValue, ReplaceDataType(((Telerik.Web.UI.GridEditableColumn)item).DataType.Name));
                        break;
                    case "IsEmpty":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasIsEmpty = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        // IsEmpty and NotIsEmpty compare with an empty string, while IsNull and
                        // NotIsNull test for null, so a null column matches neither of the first
                        // two.
                        countFilter += aliasIsEmpty + " = ''";
                        break;
                    case "NotIsEmpty":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasNotIsEmpty = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasNotIsEmpty + " <> ''";
                        break;
                    case "IsNull":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasIsNull = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasIsNull + " IS NULL ";
                        break;
                    case "NotIsNull":
                        if (!string.IsNullOrEmpty(countFilter)) countFilter += " AND ";
                        string aliasNotIsNull = ((Telerik.Web.UI.GridEditableColumn)item).GetActiveDataField();
                        countFilter += aliasNotIsNull + " IS NOT NULL ";
                        break;
                }
            }
            if (countFilter != "") {
                // The grid's own filter expression is emptied because the same conditions are
                // already applied in SQL through InitialFilter.
                grid.MasterTableView.FilterExpression = "";
                string filter = this.GetGridProvider(grid).DataProvider.FiltroAtual;
                if (!string.IsNullOrEmpty(filter))
                    filter = "(" + filter + ") AND ";
                this.GetGridProvider(grid).DataProvider.InitialFilter = filter + countFilter;
            }
            // The sort expressions are joined as "field ORDER, " pairs and the last two characters
            // are dropped, so "[LANC_DATA] DESC, " becomes "[LANC_DATA] DESC"; this replaces the
            // default order InitializeGridData set just before.
            if ((grid.MasterTableView.SortExpressions.Count > 0)) {
                string orderField = "";
                foreach (Telerik.Web.UI.GridSortExpression sortExpression in grid.MasterTableView.SortExpressions) {
                    orderField = orderField + this.GetGridProvider(grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", ";
                }
                this.GetGridProvider(grid).DataProvider.OrderBy = orderField.Remove((orderField.Length - 2));
            }
            // Only the requested page is fetched; the total count returned through the ref
            // argument goes into VirtualItemCount so the pager can show every page.
            grid.DataSource = this.GetGridProvider(grid).DataProvider.SelectItems(grid.CurrentPageIndex, grid.PageSize, ref count);
            grid.VirtualItemCount = count;
        }
        
        /// <summary>
        /// Saves an edited row. FillGridValues returns the new values and the old key values;
        /// DefineGridInsertValues adjusts the new ones before the provider updates. If the provider
        /// reports errors, the command is cancelled so the editor stays open, and the errors are
        /// copied to the page; otherwise the grid reloads and the current record is shown again.
        /// </summary>
        protected void Grid_UpdateCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> values = this.FillGridValues(editableItem, grid);
            this.GetGridProvider(grid).UpdateItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, values.Item1), values.Item2);
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else {
                grid.DataSource = null;
                grid.Rebind();
                this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
            }
        }
        
        /// <summary>
        /// Inserts a row with the values taken from its editor, with the same error handling as the
        /// update: errors keep the insert row open, success shows the current record again.
        /// </summary>
        protected void Grid_InsertCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.GridEditableItem editableItem = ((Telerik.Web.UI.GridEditableItem)(e.Item));
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            System.Collections.Hashtable values = new System.Collections.Hashtable();
            e.Item.OwnerTableView.ExtractValuesFromItem(values, editableItem);
            this.GetGridProvider(grid).InsertItem(this, grid.ID, this.DefineGridInsertValues(grid.ID, values));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
        }
        
        /// <summary>
        /// Deletes only the row that raised the command, through DeleteGrid with DeleteAllItems
        /// false.
        /// </summary>
        protected void Grid_DeleteCommand(object source, Telerik.Web.UI.GridCommandEventArgs e) {
            Telerik.Web.UI.RadGrid grid = ((Telerik.Web.UI.RadGrid)(source));
            this.DeleteGrid(grid, false, ((Telerik.Web.UI.GridEditableItem)(e.Item)));
            if ((this.GetGridProvider(grid).PageErrors != null)) {
                e.Canceled = true;
                this.PageErrors.Add(this.GetGridProvider(grid).PageErrors);
            }
            else this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current, true, false, false);
        }

        public override void DeleteChildItens() {
            // Adds nothing to the base behaviour.
            base.DeleteChildItens();
        }
        
        /// <summary>
        /// Deletes either one row or every row of the grid. Single mode deletes the row at
        /// SingleItem's index, steps back one page when that row was the only one on a page after
        /// the first, rebinds and returns; a single row on page 2, index 1, takes the grid to index
        /// 0. All mode starts from page 0 and keeps deleting each row of the current page until the
        /// grid is empty or PageErrors has entries.
        /// </summary>
        public void DeleteGrid(Telerik.Web.UI.RadGrid Grid, bool DeleteAllItems, Telerik.Web.UI.GridEditableItem SingleItem) {
            int startDeleteItemIndex = 0;
            if ((DeleteAllItems == false)) {
                startDeleteItemIndex = SingleItem.ItemIndex;
            }
            else {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            while (((Grid.Items.Count != 0) 
                        && (this.PageErrors.Count == 0))) {
                for (int i = startDeleteItemIndex; (Grid.MasterTableView.Items.Count > i); i = (i + 1)) {
                    System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> values = this.FillGridValues(Grid.MasterTableView.Items[i], Grid);
                    this.GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
                    if ((this.GetGridProvider(Grid).PageErrors != null)) this.PageErrors.Add(this.GetGridProvider(Grid).PageErrors);
                    // In single mode the inner loop stops after the first row it deletes.
                    if ((DeleteAllItems == false)) {
                        break;
                    }
                }
                Grid.DataSource = null;
                if (DeleteAllItems) Grid.CurrentPageIndex = 0;
                // Grid.Items.Count still holds the count from before the rebind, so a value of 1
                // means the deleted row was the last one on its page.
                if ((((DeleteAllItems == false) 
                            && ((Grid.Items.Count == 1) 
                            && (Grid.CurrentPageIndex > 0))))) Grid.CurrentPageIndex = (Grid.CurrentPageIndex - 1);
                Grid.Rebind();
                if ((DeleteAllItems == false)) return;
            }
        }
        
        /// <summary>
        /// Collects the values of a grid row for update or delete. The new values come from the
        /// editor, and the old values start as a copy of them. For existing rows each data key is
        /// added: to the new values under the key name, only if it is not already there, and to the
        /// old values under the name of the provider field whose Name equals the key, overwriting
        /// any value the editor gave. Insert rows have no stored keys and skip this step.
        /// </summary>
        private System.Tuple<System.Collections.Hashtable, System.Collections.Hashtable> FillGridValues(Telerik.Web.UI.GridEditableItem editableItem, Telerik.Web.UI.RadGrid Grid) {
            System.Collections.Hashtable newValues = new System.Collections.Hashtable();
            editableItem.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
            System.Collections.Hashtable oldValues = ((System.Collections.Hashtable)(newValues.Clone()));
            if (((editableItem is Telerik.Web.UI.GridDataInsertItem == false) 
                        && (editableItem is Telerik.Web.UI.GridEditFormInsertItem == false))) {
                string[] gridKeyValue = Grid.MasterTableView.DataKeyNames;
                for (int x = 0; x < gridKeyValue.Length; x += 1) {
                    string aliasSearch = gridKeyValue[x];
                    string gridField = this.GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == aliasSearch).Select(f => f.Key).FirstOrDefault();
                    if ((newValues.Contains(aliasSearch) == false)) newValues.Add(aliasSearch, editableItem.GetDataKeyValue(aliasSearch));
                    if ((oldValues.Contains(gridField) == false)) {
                        oldValues.Add(gridField, editableItem.GetDataKeyValue(aliasSearch));
                    }
                    else {
                        oldValues[gridField] = editableItem.GetDataKeyValue(aliasSearch);
                    }
                }
            }
            return new Tuple<Hashtable, Hashtable>(newValues, oldValues);
        }
        
        /// <summary>
        /// Sets FiltroAtual and OrderBy of the Grid1 provider. The filter keeps the entries whose
        /// anoReferencia and mesReferencia equal the open reference period and whose CC_ID equals
        /// the logged cost centre; an existing filter is kept in parentheses in front, joined with
        /// AND. If building it throws, the filter becomes "1 = 2" and the grid shows no rows. The
        /// order is newest inclusion first unless the user sorts.
        /// </summary>
        private void InitializeGridData(Telerik.Web.UI.RadGrid Grid) {
            switch (Grid.ID) {
                case "Grid1":
                    try {
                        if (((this.GetGridProvider(Grid).DataProvider.FiltroAtual != null) 
                                    && (this.GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0))) {
                            this.GetGridProvider(Grid).DataProvider.FiltroAtual = "(" + this.GetGridProvider(Grid).DataProvider.FiltroAtual + ") AND ((("
                                        + this.Dao.PoeColAspas("anoReferencia") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia.ToString(), COMPONENTS.Data.FieldType.Int32, true) + " ) and "
                                        + this.Dao.PoeColAspas("mesReferencia") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia.ToString(), COMPONENTS.Data.FieldType.Int32, true) + " ) and "
                                        + this.Dao.PoeColAspas("CC_ID") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.Int32, true) + ")";
                        }
                        else {
                            this.GetGridProvider(Grid).DataProvider.FiltroAtual = "(("
                                        + this.Dao.PoeColAspas("anoReferencia") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia.ToString(), COMPONENTS.Data.FieldType.Int32, true) + " ) and "
                                        + this.Dao.PoeColAspas("mesReferencia") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia.ToString(), COMPONENTS.Data.FieldType.Int32, true) + " ) and "
                                        + this.Dao.PoeColAspas("CC_ID") + " = " + this.Dao.ToSql(global::PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.Int32, true);
                        }
                    }
                    catch {
                        // "1 = 2" matches no row, so the grid is empty when the period or the
                        // logged user can't be read.
                        this.GetGridProvider(Grid).DataProvider.FiltroAtual = ("1 = 2");
                    }
                    // Set on every call; Grid_NeedDataSource replaces it afterwards when the grid
                    // has sort expressions.
                    this.GetGridProvider(Grid).DataProvider.OrderBy = ("[LANC_DATA_HORA_INCLUSAO] Desc");
                    break;
            }
        }
        
        public override PROJETO.DataProviders.GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid) {
            switch (Grid.ID) {
                case "Grid1":
                    // Grid1 is the only grid on the page; any other id returns null.
                    return this.PageProvider.GridLancamentoEntradaCentroCustoProvider;
            }
            return null;
        }
        
        /// <summary>
        /// Fills the group combo on demand: AllowFilter comes from the client context, and
        /// FirstOrDefault gives a pair with a null Value when the key is absent, which leaves
        /// allowFilter false. NumberOfItems is the number of items already loaded and e.Text the
        /// typed text; the returned flag tells the combo whether more items remain.
        /// </summary>
        protected void ___GC_ID_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.GC_IDProvider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        
        protected void ___ComboBox1_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            // The category combo also passes the ClientFields dictionary from the client context
            // to FillCombo, unlike the other handlers.
            Dictionary<string, object> clientFields = (e.Context["ClientFields"] as Dictionary<string, object>);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox1Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter, clientFields);
        }
        
        protected void ___CT_ID_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.CT_IDProvider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        
        protected void ___ComboBox4_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            // The payment-form combo is filled from the fixed ComboBox4Items list instead of a
            // provider.
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox4Items, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        
        protected void ___ComboBox5_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.ComboBox5Provider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        
        protected void ___CBCorrentista_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e) {
            KeyValuePair<string, object> kvp = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            bool allowFilter = false;
            if (kvp.Value != null)
                allowFilter = Convert.ToBoolean(kvp.Value);
            e.EndOfItems = this.PageProvider.FillCombo(this.PageProvider.CBCorrentistaProvider, sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, allowFilter);
        }
        
        public override void SaveSucceeded(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            // The base page's save hook is routed to the page handler that sends the mails and
            // redirects.
            this.___Form1_OnSaveSucceeded(Item);
        }
        
        public override void SaveFailed(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            // The base page's failure hook is routed to the handler that shows the required-fields
            // alert.
            this.___Form1_OnSaveFailed(Item);
        }
    }
}
