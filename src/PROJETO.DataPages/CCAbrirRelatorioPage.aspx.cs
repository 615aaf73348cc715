/*
 * Shows a read-only form for picking a year and a month, then opens a report in a popup window
 * built from those choices. OnInit first reads ParamRel and ParamIgreja from the query string,
 * falling back to the session and then to defaults. It also sends visitors who arrive without a
 * referrer to the start page. ShowFormulas and ShowInitialValues fill the year box and month combo
 * from EnvironmentVariable. InitializeAlias copies the control values, the current item's columns
 * and both parameters into PageProvider.AliasVariables. The button handler then uses the copied
 * year and month to build the report URL when ParamRel is 1.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Globalization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Telerik.Web.UI;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
    public partial class CCAbrirRelatorioPage : GeneralDataPage
    {
        /// <summary>
        /// Page-side copies of the two input controls and of each TB_LANCAMENTO column.
        /// InitializeAlias refills them and publishes them to the provider. Each starts empty,
        /// zero, false or null, which is also the fallback when a value is missing or cannot be
        /// parsed.
        /// </summary>
        public string RadTextBox1Field = "";
        public string ComboBox1Field = "";
        public long LANC_IDField = 0;
        public string LANC_DESCRICAOField = "";
        public DateTime? LANC_DATAField = null;
        public string LANC_TIPOField = "";
        public double LANC_VALORField = 0;
        public Boolean LANC_PAGOField = false;
        public DateTime? LANC_DATA_HORA_INCLUSAOField = null;
        public long COR_IDField = 0;
        public long CAT_IDField = 0;
        public long CT_IDField = 0;
        public long CC_IDField = 0;
        public string nota_reciboField = "";
        public long id_membroField = 0;
        public Boolean tipo_ofertanteField = false;
        public string plano_contaField = "";
        public string forma_pagamentoField = "";
        public string CAT_NOMEField = "";
        public long mesReferenciaField = 0;
        public long anoReferenciaField = 0;
        public long GC_IDField = 0;
        public string CriadoPorField = "";
        public DateTime? AtualizadoEmField = null;
        public string AtualizadoPorField = "";
        public string anexo2Field = "";
        public string anexo3Field = "";
        public long idLancamentoMissaoField = 0;
        public long mesRecebidoField = 0;
        public DateTime? DataRecebidoField = null;
        public string codIgrejaField = "";

        /// <summary>
        /// ParamRel chooses what the button does, and only "1" opens a report. ParamIgreja is only
        /// handed to the provider's alias variables. OnInit sets both before anything else reads
        /// them.
        /// </summary>
        public string ParamRel = "";
        public string ParamIgreja = "";

        public override string FormID
        {
            get {
                     return "36504"; }
        }

        public override string TableName
        {
            get {
                     return "TB_LANCAMENTO"; }
        }

        public override string DatabaseName
        {
            get {
                     return "bririvik_castelo"; }
        }

        public override string PageName
        {
            get {
                     return "CCAbrirRelatorioPage.aspx"; }
        }

        public override string ProjectID
        {
            get {
                     return "25BD3B22"; }
        }


        /// <summary>
        /// The value is the text "false", not a Boolean, because the base class declares this
        /// member as a string.
        /// </summary>
        public override string TableParameters
        {
            get {
                     return "false";
                }
        }



        /// <summary>
        /// With PageInsert false, OnInit and ClearFields both pass false to DisableEnableContros
        /// whenever the page is in its normal state.
        /// </summary>
        public override Boolean PageInsert
        {
            get {
                return false;
            }
        }



        /// <summary>
        /// CanEdit, CanInsert and CanDelete return false and CanView returns true, so the page only
        /// shows data and collects the report filters.
        /// </summary>
        public override Boolean CanEdit
        { 
            get {
                 return false;
            }
        }

        public override Boolean CanInsert
        { 
            get {
                 return false;
            }
        }

        public override Boolean CanDelete
        { 
            get {
                 return false;
            }
        }

         public override Boolean CanView
        { 
            get {
                 return true;
            }
        }
        public override Boolean OpenInEditMode
        { 
            get {
                 return false;
            }
        }


        /// <summary>  
        /// Método responsável pela criação do provider de acesso a dados 
        /// </summary>
          public override void CreateProvider()
        {
            //Instancia o Page Provider
            PageProvider = new CCAbrirRelatorioPageProvider(this);
        }



        //Method to Initialize all fields of the page with its default content
        private void InitializePageContent()
        {
        }

        /// <summary>
        /// Runs before base.OnInit so that the parameters, the AJAX panel and the referrer check
        /// are settled before the base page starts its own initialisation.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            ParamRel = HttpContext.Current.Request.QueryString["ParamRel"];
            try
            {
                // A missing session entry makes ToString throw on null. The empty catch swallows
                // that and leaves ParamRel null or empty, so the default below applies.
                if (String.IsNullOrEmpty(ParamRel))
                    ParamRel = HttpContext.Current.Session["ParamRel"].ToString();
            }
            catch
            {}
            // Defaults to "0", which the button handler parses as a number that is not 1, so no
            // popup opens.
            if (String.IsNullOrEmpty(ParamRel))
                ParamRel = "0";
            // ParamIgreja follows the same order as ParamRel: query string, then session, then a
            // default. Here the default is an empty string.
            ParamIgreja = HttpContext.Current.Request.QueryString["ParamIgreja"];
            try
            {
                if (String.IsNullOrEmpty(ParamIgreja))
                    ParamIgreja = HttpContext.Current.Session["ParamIgreja"].ToString();
            }
            catch
            {}
            // Turns a null from a missing query key and session entry into an empty string, so
            // later code sees a string and not null.
            if (String.IsNullOrEmpty(ParamIgreja))
                ParamIgreja = "";
            // The base class works through AjaxPanel, so it must point at MainAjaxPanel before any
            // response scripts are queued.
            AjaxPanel = MainAjaxPanel;
            
            // On postbacks, the client script function InitializeClient is scheduled 100 ms after
            // the AJAX response is applied.
            if (IsPostBack)
            {
                AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }

            // A request with no Referer header, such as a URL typed into the address bar, is
            // redirected to the start page. The return skips base.OnInit for that request.
            if (HttpContext.Current.Request.UrlReferrer == null)
            {
                HttpContext.Current.Response.Redirect(Utility.StartPageName);
                return;
            }

            // PageInsert is always false here, so this call always runs with false.
            if (!PageInsert)
                DisableEnableContros(false);

            base.OnInit(e);
        }

        //Update List Items with items from components on the page
        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {
             // The nested branches have no statements, so in every state the only effect is the
             // alias rebuild below.
             if (PageState != FormStateEnum.Normal)
             { 
                if (Page.IsPostBack)
                {
                }
            }
            // Refreshes the alias variables from the current control values and the given item.
            InitializeAlias(Item);
        }

        /// <summary>  
        ///     Read controls and load into a Data Provider Item 
        /// </summary>
        public override GeneralDataProviderItem LoadItemFromControl(Boolean EnableValidation)
        {
            // Starts from an item supplied by the provider for the page's data provider. In any
            // state other than Normal, this item is kept.
            GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

            if (PageState != FormStateEnum.Normal)
            {
            }
            else
            {
                // In the normal viewing state, the item is replaced by the record at PageNumber in
                // the main provider's current position.
                Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
            }
            // Alias variables are rebuilt before Validate, so the provider checks the item against
            // up-to-date control and column values.
            if (EnableValidation)
            {
                InitializeAlias(Item);
                // FillAuxiliarTables runs only while inserting, which this page never enables.
                if (PageState == FormStateEnum.Insert)
                    FillAuxiliarTables();
                PageProvider.Validate(Item);
            }
            // If SelectItem returns null, no errors are added and null is returned.
            if (Item != null)
                PageErrors.Add(Item.Errors);
            return Item;
        }

        public override void DefineMask()
        {
        } //DefineMask

        public override void DefineStartScripts()
        {
            Utility.SetControlTabOnEnter(RadTextBox1);
            Utility.SetControlTabOnEnter(ComboBox1);
        }

        public override void DisableEnableContros(Boolean Action)
        {
        }

        /// <summary>  
        /// Conteúdo da página 
        /// </summary> 
        public override void ClearFields(Boolean ShouldClearFields)
        {
            // Nothing is cleared even when ShouldClearFields is true. The method only decides
            // whether controls are enabled.
            if (ShouldClearFields)
            {

            }

            // Passes false only in the normal state; edit and other states enable the controls.
            if (!PageInsert && PageState == FormStateEnum.Normal)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
        }

        public override void ShowInitialValues()
        {
            try
            {
                    // Example: ActualMonth 3 selects the item whose value is "3" and copies its
                    // display text into the combo.
                    ComboBox1.SelectedValue = EnvironmentVariable.ActualMonth.ToString();
                    // If no item has that value, FirstOrDefault returns null and reading Text
                    // throws. The catch below then clears the combo instead of leaving a half-set
                    // selection.
                    ComboBox1.Text = PageProvider.ComboBox1Items.Where(p => p.Value == EnvironmentVariable.ActualMonth.ToString()).FirstOrDefault().Text;
            }
            catch (System.Exception)
            {
                    // The selection and the visible text are cleared together, so the combo shows
                    // nothing rather than a text with no matching value.
                    ComboBox1.SelectedValue = "";
                    ComboBox1.Text = "";
            }
        }

        public override void PageEdit()
        {
            // Controls are enabled before the base edit logic runs, so that logic sees editable
            // controls.
            DisableEnableContros(true);
            base.PageEdit();
        }

        //Replace all variables from controls labels and controls text content when applicable.
        public override void ShowFormulas()
        {
            
            // Replacing the angle brackets with entities makes each label show any markup in its
            // text literally instead of rendering it. Label2 and Label3 get the same treatment.
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");

             
            
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");

            try
            {
                    // The year box is overwritten with the current year every time ShowFormulas
                    // runs, replacing whatever the user typed before.
                    RadTextBox1.Text = EnvironmentVariable.ActualYear.ToString();
            }
            catch
            {
                    RadTextBox1.Text = "";
            }

             
            // Removes the current culture's text for NaN if it appears, leaving an empty box
            // rather than showing that word.
            RadTextBox1.Text = RadTextBox1.Text.Replace(Double.NaN.ToString(), "");
                        
            Label3.Text = Label3.Text.Replace("<", "&lt;");
            Label3.Text = Label3.Text.Replace(">", "&gt;");

            try
            {
                    // Repeats the month default from ShowInitialValues, so the combo is reset to
                    // the current month, or cleared when no item matches, each time formulas are
                    // shown.
                    ComboBox1.SelectedValue = EnvironmentVariable.ActualMonth.ToString();
                    ComboBox1.Text = PageProvider.ComboBox1Items.Where(p => p.Value == EnvironmentVariable.ActualMonth.ToString()).FirstOrDefault().Text;
            }
            catch (System.Exception)
            {
                    ComboBox1.SelectedValue = "";
                    ComboBox1.Text = "";
            }
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            // The input mask is applied to the year box before the base class defines the rest of
            // the page content.
            ApplyMasks(RadTextBox1);

            InitializePageContent();

            base.DefinePageContent(Item);
        }

        private void SelectComboItem(RadComboBox Combo, GeneralDataProvider Provider, string Value)
        {
            // A value is looked up only when the combo has no loaded items and a value is given.
            // Any other case clears the combo, even if it already holds items.
            if (Combo.Items.Count == 0 && !string.IsNullOrEmpty(Value))
            {
                GeneralDataProviderItem Item = PageProvider.GetComboItem(Provider, Value);
                if (Item != null)
                {
                    Combo.Text = PageProvider.GetItemText(Provider, Item);
                    Combo.SelectedValue = PageProvider.GetItemValue(Provider, Item).ToString();
                    // Once the matching item is found, the AllowFilter attribute is set to
                    // "False". The items-requested handler reads a key with the same name from the
                    // request context.
                    Combo.Attributes.Add("AllowFilter", "False");
                }
                else
                {
                    // No provider item matches the value, so both the text and the selection are
                    // cleared.
                    Combo.Text = null;
                    Combo.SelectedValue = null;
                }
            }
            else
            {
                Combo.Text = null;
                Combo.SelectedValue = null;
            }
        }


        //Method to Initialize Provider with all fields of the page
        public override void  InitializeAlias(GeneralDataProviderItem Item)
        {
            // A new dictionary is created on every call, so the Add calls below never meet keys
            // left from an earlier call.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();

            // Control reads are wrapped so that a failure leaves an empty string instead of
            // stopping the alias rebuild.
            try
            {
                    RadTextBox1Field = RadTextBox1.Text;
            }
            catch
            {
                    RadTextBox1Field = "";
            }
         
            try
            {
                    ComboBox1Field = ComboBox1.SelectedValue;
            }
            catch
            {
                    ComboBox1Field = "";
            }
         
            try
            {
                // For each column the pattern is the same. With an item, the formatted value is
                // read and parsed with the current culture. With no item, a missing column or a
                // failed parse, the field gets its default: 0, "", false or null.
                if (Item != null)
                {
                    LANC_IDField = Int64.Parse(Item["LANC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_IDField = 0;
                }
            }
            catch
            {
                    LANC_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue();
                }
                else
                {
                    LANC_DESCRICAOField = "";
                }
            }
            catch
            {
                    LANC_DESCRICAOField = "";
            }

            try
            {
                if (Item != null)
                {
                    LANC_DATAField = DateTime.Parse(Item["LANC_DATA"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_DATAField = null;
                }
            }
            catch
            {
                    LANC_DATAField = null;
            }

            try
            {
                if (Item != null)
                {
                    LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();
                }
                else
                {
                    LANC_TIPOField = "";
                }
            }
            catch
            {
                    LANC_TIPOField = "";
            }

            try
            {
                if (Item != null)
                {
                    // Parsing follows CultureInfo.CurrentCulture. "12,50" gives 12.5 where the
                    // comma is the decimal separator, but 1250 where the comma is a group
                    // separator.
                    LANC_VALORField = Double.Parse(Item["LANC_VALOR"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_VALORField = 0;
                }
            }
            catch
            {
                    LANC_VALORField = 0;
            }

            try
            {
                if (Item != null)
                {
                    // Boolean columns go through Utility.StringConverterToBool, and any exception
                    // it raises falls back to false.
                    LANC_PAGOField = Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
                }
                else
                {
                    LANC_PAGOField = false;
                }
            }
            catch
            {
                    LANC_PAGOField = false;
            }

            try
            {
                if (Item != null)
                {
                    LANC_DATA_HORA_INCLUSAOField = DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    LANC_DATA_HORA_INCLUSAOField = null;
                }
            }
            catch
            {
                    LANC_DATA_HORA_INCLUSAOField = null;
            }

            try
            {
                if (Item != null)
                {
                    COR_IDField = Int64.Parse(Item["COR_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    COR_IDField = 0;
                }
            }
            catch
            {
                    COR_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    CAT_IDField = Int64.Parse(Item["CAT_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    CAT_IDField = 0;
                }
            }
            catch
            {
                    CAT_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    CT_IDField = Int64.Parse(Item["CT_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    CT_IDField = 0;
                }
            }
            catch
            {
                    CT_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    CC_IDField = Int64.Parse(Item["CC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    CC_IDField = 0;
                }
            }
            catch
            {
                    CC_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    nota_reciboField = Item["nota_recibo"].GetFormattedValue();
                }
                else
                {
                    nota_reciboField = "";
                }
            }
            catch
            {
                    nota_reciboField = "";
            }

            try
            {
                if (Item != null)
                {
                    id_membroField = Int64.Parse(Item["id_membro"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    id_membroField = 0;
                }
            }
            catch
            {
                    id_membroField = 0;
            }

            try
            {
                if (Item != null)
                {
                    tipo_ofertanteField = Utility.StringConverterToBool(Item["tipo_ofertante"].GetFormattedValue());
                }
                else
                {
                    tipo_ofertanteField = false;
                }
            }
            catch
            {
                    tipo_ofertanteField = false;
            }

            try
            {
                if (Item != null)
                {
                    plano_contaField = Item["plano_conta"].GetFormattedValue();
                }
                else
                {
                    plano_contaField = "";
                }
            }
            catch
            {
                    plano_contaField = "";
            }

            try
            {
                if (Item != null)
                {
                    forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
                }
                else
                {
                    forma_pagamentoField = "";
                }
            }
            catch
            {
                    forma_pagamentoField = "";
            }

            try
            {
                if (Item != null)
                {
                    CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue();
                }
                else
                {
                    CAT_NOMEField = "";
                }
            }
            catch
            {
                    CAT_NOMEField = "";
            }

            try
            {
                if (Item != null)
                {
                    mesReferenciaField = Int64.Parse(Item["mesReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    mesReferenciaField = 0;
                }
            }
            catch
            {
                    mesReferenciaField = 0;
            }

            try
            {
                if (Item != null)
                {
                    anoReferenciaField = Int64.Parse(Item["anoReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    anoReferenciaField = 0;
                }
            }
            catch
            {
                    anoReferenciaField = 0;
            }

            try
            {
                if (Item != null)
                {
                    GC_IDField = Int64.Parse(Item["GC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    GC_IDField = 0;
                }
            }
            catch
            {
                    GC_IDField = 0;
            }

            try
            {
                if (Item != null)
                {
                    CriadoPorField = Item["CriadoPor"].GetFormattedValue();
                }
                else
                {
                    CriadoPorField = "";
                }
            }
            catch
            {
                    CriadoPorField = "";
            }

            try
            {
                if (Item != null)
                {
                    AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    AtualizadoEmField = null;
                }
            }
            catch
            {
                    AtualizadoEmField = null;
            }

            try
            {
                if (Item != null)
                {
                    AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
                }
                else
                {
                    AtualizadoPorField = "";
                }
            }
            catch
            {
                    AtualizadoPorField = "";
            }

            try
            {
                if (Item != null)
                {
                    anexo2Field = Item["anexo2"].GetFormattedValue();
                }
                else
                {
                    anexo2Field = "";
                }
            }
            catch
            {
                    anexo2Field = "";
            }

            try
            {
                if (Item != null)
                {
                    anexo3Field = Item["anexo3"].GetFormattedValue();
                }
                else
                {
                    anexo3Field = "";
                }
            }
            catch
            {
                    anexo3Field = "";
            }

            try
            {
                if (Item != null)
                {
                    idLancamentoMissaoField = Int64.Parse(Item["idLancamentoMissao"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    idLancamentoMissaoField = 0;
                }
            }
            catch
            {
                    idLancamentoMissaoField = 0;
            }

            try
            {
                if (Item != null)
                {
                    mesRecebidoField = Int64.Parse(Item["mesRecebido"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    mesRecebidoField = 0;
                }
            }
            catch
            {
                    mesRecebidoField = 0;
            }

            try
            {
                if (Item != null)
                {
                    DataRecebidoField = DateTime.Parse(Item["DataRecebido"].GetFormattedValue(), CultureInfo.CurrentCulture);
                }
                else
                {
                    DataRecebidoField = null;
                }
            }
            catch
            {
                    DataRecebidoField = null;
            }

            try
            {
                if (Item != null)
                {
                    codIgrejaField = Item["codIgreja"].GetFormattedValue();
                }
                else
                {
                    codIgrejaField = "";
                }
            }
            catch
            {
                    codIgrejaField = "";
            }

            // Each key is the field's own name. ParamRel, ParamIgreja and the page itself are
            // added after all the fields.
            PageProvider.AliasVariables.Add("RadTextBox1Field", RadTextBox1Field);
            PageProvider.AliasVariables.Add("ComboBox1Field", ComboBox1Field);
            PageProvider.AliasVariables.Add("LANC_IDField", LANC_IDField);
            PageProvider.AliasVariables.Add("LANC_DESCRICAOField", LANC_DESCRICAOField);
            PageProvider.AliasVariables.Add("LANC_DATAField", LANC_DATAField);
            PageProvider.AliasVariables.Add("LANC_TIPOField", LANC_TIPOField);
            PageProvider.AliasVariables.Add("LANC_VALORField", LANC_VALORField);
            PageProvider.AliasVariables.Add("LANC_PAGOField", LANC_PAGOField);
            PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", LANC_DATA_HORA_INCLUSAOField);
            PageProvider.AliasVariables.Add("COR_IDField", COR_IDField);
            PageProvider.AliasVariables.Add("CAT_IDField", CAT_IDField);
            PageProvider.AliasVariables.Add("CT_IDField", CT_IDField);
            PageProvider.AliasVariables.Add("CC_IDField", CC_IDField);
            PageProvider.AliasVariables.Add("nota_reciboField", nota_reciboField);
            PageProvider.AliasVariables.Add("id_membroField", id_membroField);
            PageProvider.AliasVariables.Add("tipo_ofertanteField", tipo_ofertanteField);
            PageProvider.AliasVariables.Add("plano_contaField", plano_contaField);
            PageProvider.AliasVariables.Add("forma_pagamentoField", forma_pagamentoField);
            PageProvider.AliasVariables.Add("CAT_NOMEField", CAT_NOMEField);
            PageProvider.AliasVariables.Add("mesReferenciaField", mesReferenciaField);
            PageProvider.AliasVariables.Add("anoReferenciaField", anoReferenciaField);
            PageProvider.AliasVariables.Add("GC_IDField", GC_IDField);
            PageProvider.AliasVariables.Add("CriadoPorField", CriadoPorField);
            PageProvider.AliasVariables.Add("AtualizadoEmField", AtualizadoEmField);
            PageProvider.AliasVariables.Add("AtualizadoPorField", AtualizadoPorField);
            PageProvider.AliasVariables.Add("anexo2Field", anexo2Field);
            PageProvider.AliasVariables.Add("anexo3Field", anexo3Field);
            PageProvider.AliasVariables.Add("idLancamentoMissaoField", idLancamentoMissaoField);
            PageProvider.AliasVariables.Add("mesRecebidoField", mesRecebidoField);
            PageProvider.AliasVariables.Add("DataRecebidoField", DataRecebidoField);
            PageProvider.AliasVariables.Add("codIgrejaField", codIgrejaField);
            // The query or session parameters read in OnInit are also exposed to the provider
            // under these two names.
            PageProvider.AliasVariables.Add("ParamRel", ParamRel);
            PageProvider.AliasVariables.Add("ParamIgreja", ParamIgreja);
            // The page itself is added under "BasePage", giving the provider access to the page
            // instance as well as the copied values.
            PageProvider.AliasVariables.Add("BasePage", this);
        }

        protected void ___Button1_OnClick(object sender, EventArgs e)
        {
            try
            {
                // A non-numeric ParamRel makes int.Parse throw, and the outer catch reports it as
                // a page error. Any number other than 1 does nothing.
                if (int.Parse(ParamRel) == 1)
                {
                    // The placeholders in braces are swapped below for the year, the month and the
                    // centre value before the URL is sent to the browser.
                    string Url = ResolveUrl("~/Finaneiro/CentroCusto/Pasta/RelCCLancamento.aspx?ParamAno={ParamAno}&ParamMes={ParamMes}&ParamCC={ParamCC}");
                    // These two fields hold what the last InitializeAlias call in this request
                    // copied from the controls. If none has run, they are still empty strings.
                    // Escaping turns a year typed with a space into %20 in the URL.
                    Url = Url.Replace("{ParamAno}", Uri.EscapeDataString(RadTextBox1Field));
                    Url = Url.Replace("{ParamMes}", Uri.EscapeDataString(ComboBox1Field));
                    // LoggedObsUser goes in through ToString without URL escaping, unlike the year
                    // and month.
                    Url = Url.Replace("{ParamCC}", EnvironmentVariable.LoggedObsUser.ToString());
                    try
                    {
                        // On a first load, the popup call is registered as a startup script. On a
                        // postback, it is queued on the AJAX panel so it runs when the partial
                        // response arrives.
                        if (!Page.IsPostBack)
                        {
                            Page.ClientScript.RegisterStartupScript(GetType(), "OnClick_Nova janela do Browser", "<script>NavigatePopup('" + Url + "');</script>");
                        }
                        else
                        {
                            // Example: year 2020 and month 3 open the report URL with
                            // ParamAno=2020 and ParamMes=3 in a new browser window through the
                            // client function NavigatePopup.
                            AjaxPanel.ResponseScripts.Add("NavigatePopup('" + Url + "');");
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

            }
            catch (System.Exception Ex)
            {
                // The exception message is recorded under the key "Error" and shown straight away,
                // for example when ParamRel is not a number.
                PageErrors.Add("Error", Ex.Message);
                ShowErrors();
            }
        }

        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            // Every server command request is passed unchanged to the local command handler.
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }



        protected void ___ComboBox1_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e)
        {
           // Filtering stays off unless the client sends an AllowFilter value in the request
           // context.
           bool AllowFilter =false;
            // When the key is absent, FirstOrDefault returns a default pair whose Value is null,
            // so the conversion is skipped. A value such as "True" or "False" is converted with
            // Convert.ToBoolean.
            var allowFilterParam = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
            if (allowFilterParam.Value != null)
            {
                AllowFilter = Convert.ToBoolean(allowFilterParam.Value);
            }

            // The provider fills the combo from ComboBox1Items, starting from the count already
            // loaded and using the typed text. Its result tells the combo whether more items
            // remain.
            e.EndOfItems = PageProvider.FillCombo(PageProvider.ComboBox1Items, sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilter); 
        }
    }
}
