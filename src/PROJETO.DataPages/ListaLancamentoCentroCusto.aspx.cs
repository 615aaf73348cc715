/*
 * Shows TB_LANCAMENTO entries in the RadGrid Grid1, limited to rows whose CC_ID equals
 * PROJETO.EnvironmentVariable.LoggedObsUser and whose anoReferencia and mesReferencia match the
 * TB_MES_REFERENCIA values; CanEdit, CanInsert and CanDelete return false. OnInit sets
 * MainAjaxPanel as the AJAX panel and sends requests without a referrer to the start page, while
 * CreateProvider builds PageProvider, which the other members read. Each grid data request runs
 * InitializeGridData to set the provider's FiltroAtual, applies the grid's sort expressions and
 * loads one page of rows. Row commands add the clicked row's key values to that filter, select the
 * record, then open the edit page, a deletion process or a receipt, depending on the command and
 * on LANC_TIPO. InitializeAlias copies the current item's columns into public fields and into
 * PageProvider.AliasVariables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using COMPONENTS.Data;
using PROJETO.DataProviders;
using System.Collections;
using System.Web.UI.WebControls;
using System.Data;
namespace PROJETO.DataPages
{
    /// <summary>
    /// Page base for the "TB_LANCAMENTO" table within the "ListaLancamentoCentroCusto.aspx" data page.
    /// </summary>
    public class ListaLancamentoCentroCusto : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
    {
		#region Alias Variables
        /// <summary>
        /// The alias fields hold the columns of the current TB_LANCAMENTO item; InitializeAlias
        /// refills them and copies each one into PageProvider.AliasVariables under its own field
        /// name. When the item is null or a value does not convert, numeric fields fall back to 0,
        /// text to "", dates to null and flags to false.
        /// </summary>
        public long LANC_IDField = 0;
        public string LANC_DESCRICAOField = "";
        public DateTime? LANC_DATAField = null;
        public string LANC_TIPOField = "";
        public double LANC_VALORField = 0;
        public bool LANC_PAGOField = false;
        public DateTime? LANC_DATA_HORA_INCLUSAOField = null;
        public long COR_IDField = 0;
        public long CAT_IDField = 0;
        public long CT_IDField = 0;
        public long CC_IDField = 0;
        public string nota_reciboField = "";
        public long id_membroField = 0;
        public bool tipo_ofertanteField = false;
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
		
		
		#endregion
		/// <summary>
		/// Direct casts: if the context's profile or application object is of another type, reading
		/// these properties throws InvalidCastException.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile => (System.Web.Profile.DefaultProfile)Context.Profile;
        protected ASP.global_asax ApplicationInstance => (ASP.global_asax)this.Context.ApplicationInstance;
		
        /// <summary>
        /// The control fields are bound by ID to the server controls declared in the page markup
        /// when the page is built.
        /// </summary>
        protected RadStyleSheetManager styleSheetManager;

        protected RadCodeBlock HeaderCodeBlock;

        protected HtmlHead Head1;

        protected RadCodeBlock BodyCodeBlock;

        protected ScriptManager MainScriptManager;

        protected RadWindowManager WindowSettings4;

        protected RadWindowManager WindowSettings3;

        protected RadWindowManager WindowSettings5;

        protected RadLabel Label1;

        protected RadButton Button17;

        protected RadButton Button18;

        protected RadButton Button19;

        protected HtmlGenericControl Div1;

        /// <summary>
        /// Grid1 is the only grid ID that GetGridProvider, InitializeGridData and
        /// LoadItemFromGridControl recognise.
        /// </summary>
        protected RadGrid Grid1;

        protected HtmlGenericControl LayoutContainer1;

        protected PROJETO.Header_Secretaria gvLayoutHeader;

        protected PROJETO.Sidebar_Centro_de_Custo gvLayoutSidebar;

        protected RadAjaxLoadingPanel ___Form1_AjaxLoading;

        protected RadAjaxPanel MainAjaxPanel;

        protected HtmlForm Form1;

        protected RadCodeBlock EndCodeBlock;

        /// <summary>
        /// Stays null until CreateProvider runs; almost every method below dereferences it.
        /// </summary>
        protected PROJETO.DataProviders.PrvListaLancamentoCentroCustoPageProvider PageProvider;
		
		// Override constant property "FormID"
        public override string FormID
        {
            get
            {
                return "36431";
            }
        }

		// Override constant property "TableName"
        public override string TableName
        {
            get
            {
                return "TB_LANCAMENTO";
            }
        }

		// Override constant property "DatabaseName"
        public override string DatabaseName
        {
            get
            {
                return "bririvik_castelo";
            }
        }
		
		// Override constant property "PageName"
        public override string PageName
        {
            get
            {
                return "ListaLancamentoCentroCusto.aspx";
            }
        }
		
		// Override constant property "ProjectID"
        public override string ProjectID
        {
            get
            {
                return "25BD3B22";
            }
        }

		// Override constant property "TableParameters"
        public override string TableParameters
        {
            get
            {
                // Returned as the text "false", not as a bool.
                return "false";
            }
        }

		// Override constant property "PageInsert"
        public override bool PageInsert
        {
            get
            {
                // Because this is false, OnInit always calls DisableEnableContros(false), and
                // ClearFields does the same while PageState is Normal.
                return false;
            }
        }

		// Override constant property "CanEdit"
        public override bool CanEdit
        {
            get
            {
                return false;
            }
        }

		// Override constant property "CanInsert"
        public override bool CanInsert
        {
            get
            {
                return false;
            }
        }

		// Override constant property "CanDelete"
        public override bool CanDelete
        {
            get
            {
                return false;
            }
        }

		// Override constant property "CanView"
        public override bool CanView
        {
            get
            {
                return true;
            }
        }

		// Override constant property "OpenInEditMode"
        public override bool OpenInEditMode
        {
            get
            {
                return false;
            }
        }

        public override void CreateProvider()
        {
			
            // The provider receives the page itself so it can reach page state; the grid provider
            // and AUX_VV_MESABERTOProvider used later are reached through it.
            PageProvider = new PROJETO.DataProviders.PrvListaLancamentoCentroCustoPageProvider(this);

        }

        private void InitializePageContent()
        {
        }

        public override void GridRebind()
        {
        
            // Going back to page 0 and clearing DataSource makes Rebind raise NeedDataSource, so
            // Grid_NeedDataSource reloads the first page with the current filter instead of
            // reusing bound data.
            Grid1.CurrentPageIndex = 0;
            Grid1.DataSource = null;
            Grid1.Rebind();
        
        }

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit so that the base page already finds the panel during its own
            // initialisation.
            base.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack)
            {
                // On postbacks the client function InitializeClient is scheduled to run 100 ms
                // after the AJAX response is applied.
                base.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // A request with no Referer header, such as a typed address or bookmark, is sent to
            // PROJETO.Utility.StartPageName and initialisation stops there.
            if (System.Web.HttpContext.Current.Request.UrlReferrer == null)
            {
                System.Web.HttpContext.Current.Response.Redirect(PROJETO.Utility.StartPageName);
                return;
            }
            // PageInsert is constant false, so this call runs on every request.
            if (!this.PageInsert)
                DisableEnableContros(false);
            
            base.OnInit(e);
        }


        public override void UpdateItemFromControl(GeneralDataProviderItem Item)
        {               
            if (PageState != FormStateEnum.Normal && IsPostBack)
            {
            
            }
            
            // Whatever the page state, the item's values end up in the alias fields and in
            // PageProvider.AliasVariables.
            InitializeAlias(Item);
        
        }

        public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
        {

			// Outside the Normal state the item comes from the page's DataProvider through
			// PageProvider.
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);
            if (PageState != FormStateEnum.Normal)
            {
			}
			else
			{
                // In the Normal state the item is replaced by the record at PageNumber from the
                // main provider, so callers see the stored row rather than values typed into
                // controls.
                Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);

            }

            if (EnableValidation)
			{
			    // Aliases are refreshed before validation so that validation rules reading
			    // AliasVariables see this item's values.
			    InitializeAlias(Item);
                
                if (PageState == FormStateEnum.Insert)
                {
                    // Auxiliary tables are filled only when inserting; edits and the Normal state
                    // skip this step.
                    FillAuxiliarTables();
                }

				PageProvider.Validate(Item);
			}
			// Errors are collected even when EnableValidation is false; a null item adds nothing
			// and is still returned.
			if (Item != null) base.PageErrors.Add(Item.Errors);

            return Item;
        
        }

        public override void DefineMask()
        {

        }

        public override void DefineStartScripts()
        {
        }

        public override void DisableEnableContros(bool Action)
        {
   }

        public override void ClearFields(bool ShouldClearFields)
        {
        
            // This branch does nothing; only the enable/disable decision below has an effect.
            if (ShouldClearFields)
            {
            
            }
            
            // With PageInsert always false, controls are disabled in the Normal state and enabled
            // in Insert or Edit.
            if (!PageInsert && PageState == FormStateEnum.Normal)
                DisableEnableContros(false);
            else
                DisableEnableContros(true);
        
        }


        public override void ShowInitialValues()
        {
        }

        public override void PageEdit()
        {
            // Controls are enabled before the base class switches the page into edit mode.
            DisableEnableContros(true);
            
            base.PageEdit();
        }

        public override void ShowFormulas()
        {
            try
            {
                // Builds the heading from the open month's "Mes" and "anoReferencia" values;
                // anoReferencia goes through int.Parse, so text such as " 0012 " becomes 12 while
                // non-integer text throws.
                Label1.Text = $"Lançamentos  - Referente ao mês: {PageProvider.AUX_VV_MESABERTOProvider["Mes"].GetFormattedValue()}/{int.Parse(PageProvider.AUX_VV_MESABERTOProvider["anoReferencia"].GetFormattedValue())}";
            }
            catch
            {
                // Any failure, whether reading the provider fields or parsing the year, leaves the
                // heading empty instead of stopping the page.
                Label1.Text = "";
            }

            // Removes the current culture's NaN text, which a missing numeric value could produce
            // inside the heading.
            Label1.Text = Label1.Text.Replace(Double.NaN.ToString(), "");
            // Angle brackets are escaped so that the label shows data as literal text and not as
            // markup.
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
        
        }

        public override void DefinePageContent(GeneralDataProviderItem Item)
        {
            InitializePageContent();
            
            base.DefinePageContent(Item);
        }

        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
        
            // A new dictionary on every call means earlier values never carry over, and the Add
            // calls below cannot hit a key that is already present, which would throw
            // ArgumentException.
            PageProvider.AliasVariables = new Dictionary<string, object>();
            PageProvider.AliasVariables.Clear();
            
            // Each column sits in its own try block, so one bad value resets only its own field
            // and the remaining columns are still read.
            try
            {
                if (Item != null)
                {
                    // long.Parse uses the current culture and the integer style: empty text or
                    // text with group separators such as "1.234" throws, and the field falls back
                    // to 0.
                    this.LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue());
                }
                else
                {
                    this.LANC_IDField = 0;
                }
            }
            catch
            {
                this.LANC_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.LANC_DESCRICAOField = (Item["LANC_DESCRICAO"].GetFormattedValue());
                }
                else
                {
                    this.LANC_DESCRICAOField = "";
                }
            }
            catch
            {
                this.LANC_DESCRICAOField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    // DateTime.Parse reads the formatted text with the current culture; text it
                    // cannot read leaves the field null.
                    this.LANC_DATAField = DateTime.Parse(Item["LANC_DATA"].GetFormattedValue());
                }
                else
                {
                    this.LANC_DATAField = null;
                }
            }
            catch
            {
                this.LANC_DATAField = null;
            }
            
            try
            {
                if (Item != null)
                {
                    this.LANC_TIPOField = (Item["LANC_TIPO"].GetFormattedValue());
                }
                else
                {
                    this.LANC_TIPOField = "";
                }
            }
            catch
            {
                this.LANC_TIPOField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    // double.Parse follows the current culture's decimal separator, so the same
                    // formatted text can give a different number or fail (and become 0) under
                    // another culture.
                    this.LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue());
                }
                else
                {
                    this.LANC_VALORField = 0;
                }
            }
            catch
            {
                this.LANC_VALORField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    // Conversion is left to Utility.StringConverterToBool; any exception it throws
                    // leaves the flag false.
                    this.LANC_PAGOField = Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
                }
                else
                {
                    this.LANC_PAGOField = false;
                }
            }
            catch
            {
                this.LANC_PAGOField = false;
            }
            
            try
            {
                if (Item != null)
                {
                    this.LANC_DATA_HORA_INCLUSAOField = DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue());
                }
                else
                {
                    this.LANC_DATA_HORA_INCLUSAOField = null;
                }
            }
            catch
            {
                this.LANC_DATA_HORA_INCLUSAOField = null;
            }
            
            try
            {
                if (Item != null)
                {
                    this.COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue());
                }
                else
                {
                    this.COR_IDField = 0;
                }
            }
            catch
            {
                this.COR_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue());
                }
                else
                {
                    this.CAT_IDField = 0;
                }
            }
            catch
            {
                this.CAT_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue());
                }
                else
                {
                    this.CT_IDField = 0;
                }
            }
            catch
            {
                this.CT_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue());
                }
                else
                {
                    this.CC_IDField = 0;
                }
            }
            catch
            {
                this.CC_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.nota_reciboField = (Item["nota_recibo"].GetFormattedValue());
                }
                else
                {
                    this.nota_reciboField = "";
                }
            }
            catch
            {
                this.nota_reciboField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.id_membroField = long.Parse(Item["id_membro"].GetFormattedValue());
                }
                else
                {
                    this.id_membroField = 0;
                }
            }
            catch
            {
                this.id_membroField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.tipo_ofertanteField = Utility.StringConverterToBool(Item["tipo_ofertante"].GetFormattedValue());
                }
                else
                {
                    this.tipo_ofertanteField = false;
                }
            }
            catch
            {
                this.tipo_ofertanteField = false;
            }
            
            try
            {
                if (Item != null)
                {
                    this.plano_contaField = (Item["plano_conta"].GetFormattedValue());
                }
                else
                {
                    this.plano_contaField = "";
                }
            }
            catch
            {
                this.plano_contaField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.forma_pagamentoField = (Item["forma_pagamento"].GetFormattedValue());
                }
                else
                {
                    this.forma_pagamentoField = "";
                }
            }
            catch
            {
                this.forma_pagamentoField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.CAT_NOMEField = (Item["CAT_NOME"].GetFormattedValue());
                }
                else
                {
                    this.CAT_NOMEField = "";
                }
            }
            catch
            {
                this.CAT_NOMEField = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue());
                }
                else
                {
                    this.mesReferenciaField = 0;
                }
            }
            catch
            {
                this.mesReferenciaField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue());
                }
                else
                {
                    this.anoReferenciaField = 0;
                }
            }
            catch
            {
                this.anoReferenciaField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue());
                }
                else
                {
                    this.GC_IDField = 0;
                }
            }
            catch
            {
                this.GC_IDField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.CriadoPorField = (Item["CriadoPor"].GetFormattedValue());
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
                    this.AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue());
                }
                else
                {
                    this.AtualizadoEmField = null;
                }
            }
            catch
            {
                this.AtualizadoEmField = null;
            }
            
            try
            {
                if (Item != null)
                {
                    this.AtualizadoPorField = (Item["AtualizadoPor"].GetFormattedValue());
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
                    this.anexo2Field = (Item["anexo2"].GetFormattedValue());
                }
                else
                {
                    this.anexo2Field = "";
                }
            }
            catch
            {
                this.anexo2Field = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.anexo3Field = (Item["anexo3"].GetFormattedValue());
                }
                else
                {
                    this.anexo3Field = "";
                }
            }
            catch
            {
                this.anexo3Field = "";
            }
            
            try
            {
                if (Item != null)
                {
                    this.idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue());
                }
                else
                {
                    this.idLancamentoMissaoField = 0;
                }
            }
            catch
            {
                this.idLancamentoMissaoField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue());
                }
                else
                {
                    this.mesRecebidoField = 0;
                }
            }
            catch
            {
                this.mesRecebidoField = 0;
            }
            
            try
            {
                if (Item != null)
                {
                    this.DataRecebidoField = DateTime.Parse(Item["DataRecebido"].GetFormattedValue());
                }
                else
                {
                    this.DataRecebidoField = null;
                }
            }
            catch
            {
                this.DataRecebidoField = null;
            }
            
            try
            {
                if (Item != null)
                {
                    this.codIgrejaField = (Item["codIgreja"].GetFormattedValue());
                }
                else
                {
                    this.codIgrejaField = "";
                }
            }
            catch
            {
                this.codIgrejaField = "";
            }
			
			
			
			// Add alias variables to Provider
            PageProvider.AliasVariables.Add("LANC_IDField", this.LANC_IDField);
            // Keys are the field names with the "Field" suffix, matching the public members, so
            // provider code can look up these values by those names.
            PageProvider.AliasVariables.Add("LANC_DESCRICAOField", this.LANC_DESCRICAOField);
            PageProvider.AliasVariables.Add("LANC_DATAField", this.LANC_DATAField);
            PageProvider.AliasVariables.Add("LANC_TIPOField", this.LANC_TIPOField);
            PageProvider.AliasVariables.Add("LANC_VALORField", this.LANC_VALORField);
            PageProvider.AliasVariables.Add("LANC_PAGOField", this.LANC_PAGOField);
            PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", this.LANC_DATA_HORA_INCLUSAOField);
            PageProvider.AliasVariables.Add("COR_IDField", this.COR_IDField);
            PageProvider.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
            PageProvider.AliasVariables.Add("CT_IDField", this.CT_IDField);
            PageProvider.AliasVariables.Add("CC_IDField", this.CC_IDField);
            PageProvider.AliasVariables.Add("nota_reciboField", this.nota_reciboField);
            PageProvider.AliasVariables.Add("id_membroField", this.id_membroField);
            PageProvider.AliasVariables.Add("tipo_ofertanteField", this.tipo_ofertanteField);
            PageProvider.AliasVariables.Add("plano_contaField", this.plano_contaField);
            PageProvider.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
            PageProvider.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);
            PageProvider.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
            PageProvider.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
            PageProvider.AliasVariables.Add("GC_IDField", this.GC_IDField);
            PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
            PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
            PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
            PageProvider.AliasVariables.Add("anexo2Field", this.anexo2Field);
            PageProvider.AliasVariables.Add("anexo3Field", this.anexo3Field);
            PageProvider.AliasVariables.Add("idLancamentoMissaoField", this.idLancamentoMissaoField);
            PageProvider.AliasVariables.Add("mesRecebidoField", this.mesRecebidoField);
            PageProvider.AliasVariables.Add("DataRecebidoField", this.DataRecebidoField);
            PageProvider.AliasVariables.Add("codIgrejaField", this.codIgrejaField);
            // Besides column values, the page itself is exposed under "BasePage" for code that
            // reads the alias dictionary.
            PageProvider.AliasVariables.Add("BasePage", this);
        
        }

        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
        {
            // Every server command is passed on unchanged to local command handling.
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
        {

            PROJETO.DataProviders.GeneralDataProviderItem Item = null;
            // Only "Grid1" is handled; any other grid ID returns null.
            switch (GridId)
            {
                case "Grid1":
                    // Reuses the provider's current item when there is one, so values already set
                    // on it are kept; otherwise a new item is created.
                    if (PageProvider.ListaLancamentoCentroCusto_Grid1Provider.DataProvider.Item == null)
                    {
                        Item = PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GetDataProviderItem();
                    }
                    else
                    {
                        Item = PageProvider.ListaLancamentoCentroCusto_Grid1Provider.DataProvider.Item;
                    }

                    // Relation fields are set first, so the grid values copied next take
                    // precedence for any field written by both.
                    PageProvider.ListaLancamentoCentroCusto_Grid1Provider.RaiseSetRelationFields(PageProvider.ListaLancamentoCentroCusto_Grid1Provider, Item);
                    // Copies the grid row's displayed columns, including Nome and CT_NOME, which
                    // are not among the page's alias fields, from GridData into the item.
                    Item.SetFieldValue(Item["Nome"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["Nome"]);
                    Item.SetFieldValue(Item["LANC_DESCRICAO"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["LANC_DESCRICAO"]);
                    Item.SetFieldValue(Item["LANC_TIPO"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["LANC_TIPO"]);
                    Item.SetFieldValue(Item["LANC_DATA"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["LANC_DATA"]);
                    Item.SetFieldValue(Item["LANC_VALOR"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["LANC_VALOR"]);
                    Item.SetFieldValue(Item["CAT_NOME"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["CAT_NOME"]);
                    Item.SetFieldValue(Item["CT_NOME"], PageProvider.ListaLancamentoCentroCusto_Grid1Provider.GridData["CT_NOME"]);
                    // The grid provider's aliases are built from the item after the copy, so they
                    // reflect the row's values.
                    PageProvider.ListaLancamentoCentroCusto_Grid1Provider.InitializeAlias(Item);
                    if (EnableValidation)
                    {
                        PageProvider.ListaLancamentoCentroCusto_Grid1Provider.Validate(Item);
                    }
                    break;
            }
            return Item;

        }
        public override void setGridPerm()
        {
            // Without insert permission the grid's command bar, which holds the add button, is
            // hidden.
            if (!PageOperations.AllowInsert)
            {
                Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
            }
            // Only hides the first column when it is an edit command column and updating is not
            // allowed.
            if (Grid1.Columns[0] is GridEditCommandColumn)
            {
                if (!PageOperations.AllowUpdate)
                {
                    Grid1.Columns[0].Visible = false;
                }
            }
            if ((Grid1.Columns.Count > 0))
            {
                // The last column is treated as the delete column only when it is a button column
                // whose command is "Delete".
                if (Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && ((GridButtonColumn)Grid1.Columns[Grid1.Columns.Count - 1]).CommandName == "Delete")
                {
                    if (!PageOperations.AllowDelete)
                    {
                        Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
                    }
                }
            }

        }
        // Handles the grid events
        protected void Grid1_ItemCreated(object sender, GridItemEventArgs e)
        {
            // Runs only for rows opened in edit or insert mode; normal data rows are left
            // untouched.
            if (e.Item is GridEditableItem && e.Item.IsInEditMode)
            {
                if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
                {
                    // Swaps the edit column's header width: at 20 px and visible it becomes 70 px,
                    // any other width is set back to 20 px.
                    if (Grid1.Columns[0].HeaderStyle.Width == 20 && Grid1.Columns[0].Visible == true)
                    {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
                    }
                    else
                    {
                        Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
                    }
                }

                GridEditableItem editedItem = (GridEditableItem)e.Item;
                TextBox TB;
                // Each editor is found by its column's unique name; the cast throws if that column
                // is not of the expected editor type.
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("ColunNome")).TextBoxControl;
                TB.Width = 78;
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_LANC_DESCRICAO")).TextBoxControl;
                TB.Width = 78;
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_LANC_TIPO")).TextBoxControl;
                TB.Width = 78;
                RadDatePicker RDP = ((GridDateTimeColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_LANC_DATA")).PickerControl;
                RDP.Width = 78;
                // The date mask "dd/MM/yyyy" is 10 characters long, which is the length passed
                // alongside it.
                Mask.SetMask(RDP.DateInput, "dd/MM/yyyy", 10, false);
                // The editors are marked with "isGrid" and call the client function OnMaskBlur on
                // leaving the field, so client script can recognise masks placed inside the grid.
                RDP.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                RDP.DateInput.Attributes.Add("isGrid", "true");
                base.ApplyMasks(RDP.DateInput);
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_LANC_VALOR")).TextBoxControl;
                TB.Width = 78;
                // The value mask "99999999,99" has 11 characters, matching the length argument.
                Mask.SetMask(TB, "99999999,99", 11, true);
                TB.Attributes.Add("onblur", "OnMaskBlur();");
                TB.Attributes.Add("isGrid", "true");
                base.ApplyMasks(TB);
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_CAT_NOME")).TextBoxControl;
                TB.Width = 78;
                TB = ((GridTextBoxColumnEditor)editedItem.EditManager.GetColumnEditor("GridColumn_CT_NOME")).TextBoxControl;
                TB.Width = 78;
                // Called after all editors are configured so that the base page's shared handling
                // sees the final controls.
                GridItemCreatedFinished(sender, e);
            }


        }
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e)
        {
            // Hides the pager's page-size selector and its label, so the PageSize that
            // Grid_NeedDataSource passes to SelectItems stays at the grid's configured value.
            if (e.Item is GridPagerItem)
            {
                GridPagerItem gridItem;
                gridItem = ((GridPagerItem)e.Item);
                RadComboBox PageSizeCombo;
                PageSizeCombo = (RadComboBox)gridItem.FindControl("PageSizeComboBox");
                PageSizeCombo.Visible = false;
                Label PageSizeLabel;
                PageSizeLabel = (Label)gridItem.FindControl("ChangePageSizeLabel");
                PageSizeLabel.Visible = false;
            }
        }
        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = (RadGrid)source;

            if (e.CommandName == "InitInsert")
            {
                // Starting an insert closes any row that is being edited, so only one form is open
                // at a time.
                Grid.MasterTableView.ClearEditItems();
            }

            if (e.CommandName == "Edit")
            {
                // Starting an edit closes the insert form.
                e.Item.OwnerTableView.IsItemInserted = false;
            }

            if (e.CommandName == "ExpandCollapse")
            {
                // Expanding a row collapses every other expanded row in the same table view,
                // leaving only the clicked row open.
                foreach (GridItem item in e.Item.OwnerTableView.Items)
                {
                    if (item.Expanded == true && (item != e.Item))
                    {
                        item.Expanded = false;
                    }
                }
            }
            if (e.CommandName == "ExportToWord" || e.CommandName == "ExportToPdf" || e.CommandName == "ExportToExcel" || e.CommandName == "ExportToCsv")
            {
                // Paging is turned off and ignored for exports so that the exported file contains
                // every filtered row, not just the current page.
                Grid.AllowPaging = false;
                Grid.ExportSettings.IgnorePaging = true;
                Grid.ExportSettings.OpenInNewWindow = true;
            }
            if (e.Item is GridDataItem)
            {
                // Only existing data rows running commands other than Cancel, Update and Insert go
                // on to record selection; insert rows are excluded.
                if (!(e.Item is GridDataInsertItem || e.Item is GridEditFormInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert")
                {
                    GeneralGridProvider Provider = GetGridProvider(Grid);
                    Hashtable DataKeyValues = new Hashtable();
                    GridDataItem ItemChecked = (GridDataItem)e.Item;


                    // A numeric CommandArgument is read as a row index in the owner table, e.g.
                    // "3" selects Items[3] instead of the row that raised the event.
                    if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
                    {
                        int ItemCheckedIndex = 0;
                        if (int.TryParse(e.CommandArgument.ToString(), out ItemCheckedIndex))
                            ItemChecked = e.Item.OwnerTableView.Items[ItemCheckedIndex];
                    }

                    // Copies the row's column values into the hashtable; the data keys are added
                    // to it in the loop below.
                    ItemChecked.ExtractValues(DataKeyValues);

                    // Resets the grid's base filter first so that the key conditions added next
                    // are combined with the cost-centre and month restriction.
                    InitializeGridData(Grid);

                    string Filtros = "";
                    Dictionary<string, FieldBase> Fields = Provider.DataProvider.CreateItemFields();

                    // Each data key is stored under the provider's field alias when one exists,
                    // otherwise under the column name, and its FieldType defaults to String when
                    // the field is unknown.
                    foreach (string Key in ItemChecked.OwnerTableView.DataKeyNames)
                    {
                        if (Provider.DataProvider.Item.GetFieldAliasByFieldName(Key) != "") DataKeyValues[Provider.DataProvider.Item.GetFieldAliasByFieldName(Key)] = ItemChecked.GetDataKeyValue(Key); else DataKeyValues[Key] = ItemChecked.GetDataKeyValue(Key);
                        FieldBase Field = Provider.DataProvider.GetFieldByName(Fields, Key);
                        FieldType Type = Field != null ? Field.FieldType : FieldType.String;

                        // Each key adds "column = value AND " to the filter; with the single key
                        // LANC_ID the text ends in " AND ", and those five characters are stripped
                        // below.
                        if (Provider.DataProvider.Item.GetFieldAliasByFieldName(Key) != "") Filtros += $"{Dao.PoeColAspas(Key)} = {Dao.ToSql(DataKeyValues[Provider.DataProvider.Item.GetFieldAliasByFieldName(Key)].ToString(), Type)} AND "; else Filtros += $"{Dao.PoeColAspas(Key)} = {Dao.ToSql(DataKeyValues[Key].ToString(), Type)} AND ";
                    }

                    if (Filtros.Length > 0)
                    {
                        // An existing filter is wrapped in parentheses and ANDed with the key
                        // conditions, so the selection also stays inside the grid's base filter.
                        if (string.IsNullOrEmpty(Provider.DataProvider.FiltroAtual)) Provider.DataProvider.FiltroAtual = Filtros.Substring(0, Filtros.Length - 5); else Provider.DataProvider.FiltroAtual = $"({Provider.DataProvider.FiltroAtual}) AND {Filtros.Substring(0, Filtros.Length - 5)}";
                    }

                    // Loads the clicked record into Provider.DataProvider.Item, which the command
                    // cases below read.
                    Provider.SelectItem(this, Grid.ID, DataKeyValues);

                    switch (e.CommandName)
                    {
                        // Opens the entry's edit page with ParamID set to LANC_ID, except for
                        // entries whose LANC_TIPO is "Transferência", which do nothing.
                        case "GridColumn1":
                            try
                            {
                                if (Convert.ToString(Provider.DataProvider.Item["LANC_TIPO"].GetValue()) != "Transferência")
                                {
                                    string redirectUrl = this.ResolveUrl("~/Finaneiro/CentroCusto/LancamentoCC.aspx?ParamID={ParamID}");
                                    // Convert.ToInt32 throws for a LANC_ID outside the int range;
                                    // the outer catch then reports the message through PageErrors
                                    // and ShowErrors.
                                    redirectUrl = redirectUrl.Replace("{ParamID}", Convert.ToInt32(Provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                    try
                                    {
                                        // An exception raised by the redirect itself is swallowed
                                        // here and not reported as a page error.
                                        this.Response.Redirect(redirectUrl);
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                            catch (Exception errorFields)
                            {
                                PageErrors.Add("Error", errorFields.Message);
                                ShowErrors();
                            }
                            break;
                        case "GridColumn2":
                            try
                            {
                                // Opens the deletion process for this LANC_ID in a modal window
                                // through the client Navigate script, whatever the entry type.
                                string redirectUrl = this.ResolveUrl("~/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID={ParamLancID}");
                                redirectUrl = redirectUrl.Replace("{ParamLancID}", Convert.ToInt32(Provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                try
                                {

                                    // The script runs in the browser after the AJAX response, so
                                    // the current page stays loaded behind the modal window.
                                    base.AjaxPanel.ResponseScripts.Add("Navigate('" + redirectUrl + "', true, null, { Modal: true, Center: false });");
                                }
                                catch (Exception)
                                {
                                }

                            }
                            catch (Exception errorFields)
                            {
                                PageErrors.Add("Error", errorFields.Message);
                                ShowErrors();
                            }
                            break;
                        case "GridColumn3":
                            try
                            {
                                // "Receita" entries open the income receipt; the separate block
                                // below opens the expense receipt for "Despesa"; any other type
                                // opens nothing.
                                if (Convert.ToString(Provider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Receita")
                                {
                                    string redirectUrl = this.ResolveUrl("~/Relatorios/ReciboEntrada.aspx?ParamIDLancamento={ParamIDLancamento}");
                                    redirectUrl = redirectUrl.Replace("{ParamIDLancamento}", Convert.ToInt32(Provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                    try
                                    {


                                        base.AjaxPanel.ResponseScripts.Add("Navigate('" + redirectUrl + "', true, null, { Modal: true, Center: false });");
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                            catch (Exception errorFields)
                            {
                                PageErrors.Add("Error", errorFields.Message);
                                ShowErrors();
                            }
                            // This block is independent of the one above, so if reading LANC_TIPO
                            // fails there, the error is reported and the read is tried again here.
                            try
                            {
                                if (Convert.ToString(Provider.DataProvider.Item["LANC_TIPO"].GetValue()) == "Despesa")
                                {
                                    string redirectUrl = this.ResolveUrl("~/Relatorios/ReciboSaida.aspx?ParamIdLancamento={ParamIdLancamento}");
                                    redirectUrl = redirectUrl.Replace("{ParamIdLancamento}", Convert.ToInt32(Provider.DataProvider.Item["LANC_ID"].GetValue()).ToString());
                                    try
                                    {
                                        base.AjaxPanel.ResponseScripts.Add("Navigate('" + redirectUrl + "', true, null, { Modal: true, Center: false });");
                                    }
                                    catch (Exception)
                                    {
                                    }

                                }
                            }
                            catch (Exception errorFields)
                            {
                                PageErrors.Add("Error", errorFields.Message);
                                ShowErrors();
                            }

                            break;
                    }
                }
            }
        }

        public override void RefreshOnNavigation()
        {

            // Closes any open edit or insert form when navigating, so a form opened on one record
            // does not stay open for the next.
            Grid1.MasterTableView.ClearEditItems();
            Grid1.MasterTableView.IsItemInserted = false;

        }
        protected void Grid_Init(object sender, EventArgs e)
        {

            RadGrid Grid;
            Grid = (RadGrid)sender;
            GridFilterMenu menu = Grid.FilterMenu;
            int i = 0;
            // The index advances only when nothing was removed, because RemoveAt shifts later
            // items down; with [EqualTo, Between, NotBetween, Contains], i stays 1 while both
            // range options are removed, then moves past Contains.
            while (i < menu.Items.Count)
            {
                if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
                {
                    menu.Items.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }

        protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
        {
            int Count = 0;
            RadGrid Grid = (RadGrid)source;
            // Sets FiltroAtual before selecting, so every load is limited to the logged cost
            // centre and the reference month and year.
            InitializeGridData(Grid);
            if (Grid.MasterTableView.SortExpressions.Count > 0)
            {
                string OrderBy = "";
                foreach (GridSortExpression Sort in Grid.MasterTableView.SortExpressions)
                {
                    // Sort expressions are joined as "col ASC, col2 DESC, " and the trailing ", "
                    // is removed below; with no sort expression OrderBy is left as the provider
                    // already had it.
                    OrderBy += $"{GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(Sort.FieldName)} {Sort.SortOrderAsString()}, ";
                }
                GetGridProvider(Grid).DataProvider.OrderBy = OrderBy.Remove(OrderBy.Length - 2);
            }
            // Loads only the current page of rows and returns the total match count in Count.
            Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, ref Count);
            // VirtualItemCount tells the grid the full row count for custom paging; with Count 45
            // and PageSize 10, the pager shows 5 pages.
            Grid.VirtualItemCount = Count;
        }

        protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem Item = (GridEditableItem)e.Item;
            RadGrid Grid = (RadGrid)source;

            // Item1 holds the edited values plus the keys; Item2 holds the values keyed by field
            // alias that identify the stored row.
            Tuple<Hashtable, Hashtable> values = FillGridValues(Item, Grid);

            GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, values.Item1), values.Item2);

            if (GetGridProvider(Grid).PageErrors != null)
            {
                // On provider errors the update is cancelled so the edit form stays open, and the
                // errors are added to the page.
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
            {
                // After a successful update the grid is reloaded and the current record is shown
                // again.
                Grid.DataSource = null;
                Grid.Rebind();
                PageShow(FormPositioningEnum.Current, true);
            }
        }

        protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
        {
            GridEditableItem Item = (GridEditableItem)e.Item;
            RadGrid Grid = (RadGrid)source;
            Hashtable newValue = new Hashtable();
            // Insert rows have no data keys, so only the values typed into the form are passed on.
            e.Item.OwnerTableView.ExtractValuesFromItem(newValue, Item);

            GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, newValue));

            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                PageShow(FormPositioningEnum.Current, true);
        }

        protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
        {
            RadGrid Grid = (RadGrid)source;
            // Deletes only the clicked row, because DeleteAllItems is false.
            DeleteGrid(Grid, false, (GridEditableItem)e.Item);

            if (GetGridProvider(Grid).PageErrors != null)
            {
                e.Canceled = true;
                PageErrors.Add(GetGridProvider(Grid).PageErrors);
            }
            else
                PageShow(FormPositioningEnum.Current, true);
        }

        public override void DeleteChildItens()
        {

            base.DeleteChildItens();
        }

        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {

            int iPos = 0;
            // For a single delete, iPos is the row's index on the current page; deleting
            // everything starts from a fresh bind of page 0 at index 0.
            if (!DeleteAllItems)
                iPos = SingleItem.ItemIndex;
            else
            {
                Grid.DataSource = null;
                Grid.CurrentPageIndex = 0;
                Grid.Rebind();
            }
            // The loop continues while rows remain and no error has been recorded; a single delete
            // returns after its first pass.
            while ((Grid.Items.Count != 0 && PageErrors.Count == 0))
            {
                for (int iIndex = iPos; iIndex < Grid.MasterTableView.Items.Count; iIndex++)
                {
                    Tuple<Hashtable, Hashtable> values = FillGridValues(Grid.MasterTableView.Items[iIndex], Grid);

                    // Each deletion receives the extracted values and the old key values built by
                    // FillGridValues; provider errors are added to PageErrors, which ends the
                    // outer loop.
                    GetGridProvider(Grid).DeleteItem(this, Grid.ID, values.Item1, values.Item2);
                    if (GetGridProvider(Grid).PageErrors != null)
                        PageErrors.Add(GetGridProvider(Grid).PageErrors);
                    if (!DeleteAllItems)
                    {
                        break;
                    }
                }
                Grid.DataSource = null;
                if (DeleteAllItems) Grid.CurrentPageIndex = 0;
                // Items still holds the page from before the delete, so a page that had only the
                // deleted row on page 2 goes back to page 1 before rebinding.
                if ((!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0)) Grid.CurrentPageIndex = Grid.CurrentPageIndex - 1;
                Grid.Rebind();
                if (!DeleteAllItems) return;
            }
        }

        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
        {
            Hashtable newValues = new Hashtable();
            // Reads the values shown or edited in the row; the clone is shallow and starts out
            // holding the same values.
            editableItem.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
            Hashtable oldValues = newValues.Clone() as Hashtable;

            if (!(editableItem is GridDataInsertItem || editableItem is GridEditFormInsertItem))
            {
                foreach (string key in Grid.MasterTableView.DataKeyNames)
                {
                    // Finds the alias key of the provider field whose Name equals the data key, so
                    // the old values are keyed by alias while the new values keep the column name.
                    string oldKey = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
                    // A key column absent from the extracted values is added with the row's data
                    // key value; keys that are already present keep their extracted value.
                    if (!newValues.ContainsKey(key))
                        newValues.Add(key, editableItem.GetDataKeyValue(key));

                    if (!oldValues.ContainsKey(oldKey))
                    {
                        // The old-values table always ends up with the row's data key value under
                        // the alias, so the stored row is located by its key.
                        oldValues.Add(oldKey, editableItem.GetDataKeyValue(key));
                    }
                    else
                    {
                        oldValues[oldKey] = editableItem.GetDataKeyValue(key);
                    }

                }
            }
            return new Tuple<Hashtable, Hashtable>(newValues, oldValues);
        }

        private void InitializeGridData(RadGrid Grid)
        {
            switch (Grid.ID)
            {
                case "Grid1":
                    try
                    {
                        // A non-blank existing filter is kept and ANDed with the base conditions;
                        // otherwise the base conditions become the whole filter.
                        if ((GetGridProvider(Grid).DataProvider.FiltroAtual != null) && GetGridProvider(Grid).DataProvider.FiltroAtual.Trim().Length > 0)
                        {
                            // The base conditions are CC_ID equal to LoggedObsUser and
                            // anoReferencia and mesReferencia equal to the TB_MES_REFERENCIA
                            // values, each passed to Dao.ToSql as Int32.
                            GetGridProvider(Grid).DataProvider.FiltroAtual = $"({GetGridProvider(Grid).DataProvider.FiltroAtual}) AND ((({Dao.PoeColAspas("CC_ID")} = {Dao.ToSql(PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Int32, true)} ) and {Dao.PoeColAspas("anoReferencia")} = {Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia.ToString(), FieldType.Int32, true)} ) and {Dao.PoeColAspas("mesReferencia")} = {Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia.ToString(), FieldType.Int32, true)})";
                        }
                        else
                        {
                            GetGridProvider(Grid).DataProvider.FiltroAtual = $"(({Dao.PoeColAspas("CC_ID")} = {Dao.ToSql(PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), FieldType.Int32, true)} ) and {Dao.PoeColAspas("anoReferencia")} = {Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia.ToString(), FieldType.Int32, true)} ) and {Dao.PoeColAspas("mesReferencia")} = {Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia.ToString(), FieldType.Int32, true)}";
                        }
                    }
                    catch
                    {
                        // If building the filter throws, for example when one of the environment
                        // values cannot be read, "1 = 2" matches no row and the grid shows empty.
                        GetGridProvider(Grid).DataProvider.FiltroAtual = "1 = 2";
                    }
                    break;
            }

        }

        public override GeneralGridProvider GetGridProvider(RadGrid Grid)
        {
            // Maps Grid1 to its provider; any other grid ID gets null.
            switch (Grid.ID)
            {
                case "Grid1":
                    return PageProvider.ListaLancamentoCentroCusto_Grid1Provider;
            }
            return null;
        }
    }
}
