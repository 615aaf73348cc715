/*
 * Serves a read-only panel that lists TB_LANCAMENTO rows in Repeater1, filtered to one CC_ID and
 * one reference month and year, and formats each row's Entrada, Saida and saldo. OnInit wires the
 * Ajax panel and DataPage_Load. On a postback, DataPage_Load finds the repeater row that raised
 * the event and moves the repeater's provider to that record, using the row keys kept in view
 * state. OnLoadComplete then runs StartListControls once, which builds the filter and binds the
 * repeater. During binding, Repeater1_ItemDataBound records each row's keys again and fills its
 * labels, while InitializeAlias copies an item's column values into public fields and into the
 * provider's AliasVariables.
 */
#pragma warning disable CS1591

namespace PROJETO.DataPages {
    
    
    /// <summary>
    /// Section do(a) PainelCentroCusto
    /// </summary>
    public partial class PainelCentroCusto : GeneralDataPage, System.Web.SessionState.IRequiresSessionState {

        /// <summary>
        /// Created by CreateProvider; StartListControls, ShowFormulas, LoadItemFromControl and
        /// InitializeAlias all dereference it, so it must exist before any of them runs.
        /// </summary>
        protected PROJETO.DataProviders.PrvPainelCentroCustoPageProvider PageProvider;

        /// <summary>
        /// Guards StartListControls so the repeater is filtered and bound at most once per request;
        /// it is a plain field, so it starts false again on every request.
        /// </summary>
        private bool AlreadyStartedListControls;
        
        /// <summary>
        /// Form ID from PJD
        /// </summary>
        public override string FormID {
            get {
                return "36451";
            }
        }
        
        /// <summary>
        /// Main Table Name from PJD
        /// </summary>
        public override string TableName {
            get {
                return "TB_LANCAMENTO";
            }
        }
        
        /// <summary>
        /// Database Name from PJD
        /// </summary>
        public override string DatabaseName {
            get {
                return "bririvik_castelo";
            }
        }
        
        /// <summary>
        /// Page File Name from PJD
        /// </summary>
        public override string PageName {
            get {
                return "PainelCentroCusto.aspx";
            }
        }
        
        /// <summary>
        /// Project ID from PJD
        /// </summary>
        public override string ProjectID {
            get {
                return "25BD3B22";
            }
        }
        
        /// <summary>
        /// Table Parameters from PJD
        /// </summary>
        public override string TableParameters {
            get {
                // Returned as the text "false", not as a bool, because the base property is typed
                // string.
                return "false";
            }
        }
        
        /// <summary>
        /// Page Include New  Button
        /// </summary>
        public override bool PageInsert {
            get {
                // With no insert button, OnInit and ClearFields start the page with its controls
                // disabled while the form is in Normal state.
                return false;
            }
        }
        
        public override bool CanEdit {
            get {
                // Calls UpdateValidation on each read, so the answer is not cached between reads.
                return this.UpdateValidation();
            }
        }
        
        public override bool CanInsert {
            get {
                return this.InsertValidation();
            }
        }
        
        public override bool CanDelete {
            get {
                return this.DeleteValidation();
            }
        }
        
        public override bool CanView {
            get {
                // Always true at page level; the list rows are still emptied separately when
                // PROJETO.Utility.CheckAllowView fails in StartListControls.
                return true;
            }
        }
        
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }
        
        
        public override void CreateProvider() {
            // Binds the provider to this page instance; the provider supplies the repeater's data
            // provider, MainProvider, AUX_VV_MESABERTOProvider and AliasVariables.
            this.PageProvider = new PROJETO.DataProviders.PrvPainelCentroCustoPageProvider(this);
        }

        /// <summary>
        /// Called from DefinePageContent before the base implementation runs.
        /// </summary>
        private void InitializePageContent() {
        }
        
        protected override void OnInit(System.EventArgs e) {
            
            // Assigned before base.OnInit so the base class can use the panel from initialization
            // onward.
            base.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                // On postbacks, queues a client script on the Ajax response that calls
                // InitializeClient after a 100 ms delay.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            if(this.PageInsert == false){ this.DisableEnableContros(false);}
            // Subscribed here so DataPage_Load runs during Load, before OnLoadComplete rebinds the
            // repeater and replaces Repeater1Index.
            this.Load += this.DataPage_Load;
            base.OnInit(e);
        }
        
        private void StartListControls() {
            if(this.AlreadyStartedListControls) {return;}
            // A fresh table replaces the one kept in view state, so keys from the previous render
            // are dropped and ItemDataBound refills it for the rows bound now.
            Repeater1Index = new System.Collections.Hashtable();
            this.PageProvider.Repeater1RepeaterProvider.DataProvider.PrepareSelectCountCommands();
            	if(!PROJETO.Utility.CheckAllowView(this)) {
            		// Without view permission the filter becomes "1 = 2", which matches no row, so
            		// the repeater renders empty.
            		this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
            	} else {
            		try {
            				// Keeps rows whose CC_ID equals LoggedObsUser as Int64, whose
            				// anoReferencia equals TB_MES_REFERENCIA.anoReferencia as Int32 and
            				// whose mesReferencia equals TB_MES_REFERENCIA.mesReferencia as Int64.
            				// Column names are quoted by Dao.PoeColAspas and values rendered by
            				// Dao.ToSql.
            				this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "(("+Dao.PoeColAspas("CC_ID")+" = "+Dao.ToSql(PROJETO.EnvironmentVariable.LoggedObsUser.ToString(), COMPONENTS.Data.FieldType.Int64, true)+" ) and "+Dao.PoeColAspas("anoReferencia")+" = "+Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia.ToString(), COMPONENTS.Data.FieldType.Int32, true)+" ) and "+Dao.PoeColAspas("mesReferencia")+" = "+Dao.ToSql(PROJETO.EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia.ToString(), COMPONENTS.Data.FieldType.Int64, true)+"";						
            		} catch { ;
            				// Any exception while building the filter falls back to the same empty
            				// result as a missing view permission.
            				this.PageProvider.Repeater1RepeaterProvider.DataProvider.FiltroAtual = "1 = 2";
            		}
            	}
            	// SelectAllItems runs with the FiltroAtual set just above, so the filter must be
            	// assigned before this call.
            	Repeater1.DataSource = this.PageProvider.Repeater1RepeaterProvider.DataProvider.SelectAllItems();
            	// Attached before DataBind so every bound item passes through the handler; the
            	// guard flag keeps it from being attached twice in one request.
            	this.Repeater1.ItemDataBound += new System.Web.UI.WebControls.RepeaterItemEventHandler(Repeater1_ItemDataBound);
   
            Repeater1.DataBind();
            	// Set only after a successful bind; if binding throws, a later call in the same
            	// request would try again.
            	this.AlreadyStartedListControls = true;
        }
        
        /// <summary>
        /// Hashtable from ListControl Repeater1
        /// </summary>
        public System.Collections.Hashtable Repeater1Index {
            get {
                // Returns null until a table has been stored, so on a first request the index
                // exists only once StartListControls has run; on postbacks it comes from the view
                // state saved by the previous render.
                if (this.ViewState["Repeater1Index"] != null) {
                    return ((System.Collections.Hashtable)(this.ViewState["Repeater1Index"]));
                }
                else {
                    return null;
                }
            }
            set {
                this.ViewState["Repeater1Index"] = value;
            }
        }
        
        /// <summary>
        /// ListControlDataBound for Repeater1
        /// </summary>
        private void Repeater1_ItemDataBound(object sender, System.Web.UI.WebControls.RepeaterItemEventArgs e) {
            object CurrentItem = e.Item.DataItem;
            if(CurrentItem is System.Data.DataRowView){
                // The data source may yield DataRowView or DataRow items; both are reduced to a
                // DataRow here.
                CurrentItem = ((System.Data.DataRowView)(CurrentItem)).Row;
            }
            System.Data.DataRow ListRow = CurrentItem as System.Data.DataRow;
                // Items with no row, such as a header or footer, skip the provider sync and get no
                // index entry.
                if(ListRow != null) {
                    // Moves the repeater's provider onto this row while it is being bound.
                    DataListProviderSinc(ListRow, null, this.PageProvider.Repeater1RepeaterProvider.DataProvider);
                	// Keys the item's UniqueID to a compact primary-key string. For example,
                	// mesReferencia 3 and anoReferencia 10 give
                	// "mesReferencia=3§anoReferencia=10", which DataListProviderSinc later splits
                	// back into pairs.
                	Repeater1Index[e.Item.UniqueID] = ("mesReferencia="+ListRow["mesReferencia"].ToString()+"§anoReferencia="+ListRow["anoReferencia"].ToString()+"");
                }
            // Only ordinary and alternating items have labels to fill; every other item type is
            // left as the template renders it.
            switch (e.Item.ItemType) {
                case System.Web.UI.WebControls.ListItemType.Item:
                case System.Web.UI.WebControls.ListItemType.AlternatingItem:
                    		if(ListRow != null) {
                    			// The cast uses as, so a template without Label28 would leave a
                    			// null label and the next line would throw.
                    			Telerik.Web.UI.RadLabel Label28 = e.Item.FindControl("Label28") as Telerik.Web.UI.RadLabel;
                    			Label28.Text = ListRow["Entrada"].ToString();
                    			// Angle brackets are escaped before masking, so column text cannot
                    			// inject markup into the label.
                    			Label28.Text = Label28.Text.Replace("<","&lt;").Replace(">","&gt;");
                    			// The value is formatted as a number with the "99999999,99" mask
                    			// by PROJETO.Mask.ApplyMask; Label31 and Label33 go through the
                    			// same three steps for Saida and saldo.
                    			Label28.Text = PROJETO.Mask.ApplyMask(Label28.Text, "99999999,99", "NUMBER");
                    			Telerik.Web.UI.RadLabel Label31 = e.Item.FindControl("Label31") as Telerik.Web.UI.RadLabel;
                    			Label31.Text = ListRow["Saida"].ToString();
                    			Label31.Text = Label31.Text.Replace("<","&lt;").Replace(">","&gt;");
                    			Label31.Text = PROJETO.Mask.ApplyMask(Label31.Text, "99999999,99", "NUMBER");
                    			Telerik.Web.UI.RadLabel Label33 = e.Item.FindControl("Label33") as Telerik.Web.UI.RadLabel;
                    			Label33.Text = ListRow["saldo"].ToString();
                    			Label33.Text = Label33.Text.Replace("<","&lt;").Replace(">","&gt;");
                    			Label33.Text = PROJETO.Mask.ApplyMask(Label33.Text, "99999999,99", "NUMBER");
                    		}
                    		break;
            }
        }

        /// <summary>
        /// Its only effective step is InitializeAlias, which refreshes the page's fields and
        /// AliasVariables from Item.
        /// </summary>
        public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item) { 
            if (this.PageState != FormStateEnum.Normal && IsPostBack) {
            }
            // Save Page Content in Item Object
            this.InitializeAlias(Item);
        }

        public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) { 
            // Starts from the provider's default item; in Normal state that item is replaced by
            // the MainProvider record at PageNumber, positioned at Current.
            PROJETO.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if (this.PageState == FormStateEnum.Normal) {
                Item = this.PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, PROJETO.DataProviders.FormPositioningEnum.Current);
            }
            // Without validation, the item is returned as loaded, and aliases are not refreshed.
            if (EnableValidation) {
                // Save Page Content in Item Object
                this.InitializeAlias(Item);
                if (this.PageState == FormStateEnum.Insert) {
                    // Auxiliary tables are filled only for inserts, after aliases are set and
                    // before Validate reads the item.
                    this.FillAuxiliarTables();
                }
                this.PageProvider.Validate(Item);
            }
            // Errors found by Validate, or already on the item, are added to the page error list;
            // a null item adds nothing and is returned as null.
            if((Item != null )) { this.PageErrors.Add(Item.Errors);}
            return Item;
        }

        public override void DefineMask() { 
        }

        public override void DefineStartScripts() { 
        }

        /// <summary>
        /// Disable Active Enable Active Controles
        /// </summary>
        public override void DisableEnableContros(bool Action) {
        }

        public override void ClearFields(bool ShouldClearFields) {
            if(ShouldClearFields) {                
            } // end of if
            // Controls are disabled only when inserts are off and the form is in Normal state; in
            // Insert or edit states they are enabled.
            if ((this.PageInsert == false) && (this.PageState == FormStateEnum.Normal)) {
                this.DisableEnableContros(false);
            } // end of if
            else {
                this.DisableEnableContros(true);
            }
        }

        public override void ShowInitialValues() {  
        }

        /// <summary>
        /// Enable Controls for Edit
        /// </summary>
        public override void PageEdit() { 
            // Enable Active Control
            this.DisableEnableContros(true);
            // Controls are enabled before the base edit logic runs, so the base sees an editable
            // form.
            base.PageEdit();
        }

        /// <summary>
        /// Show Formulas from All fields on Page
        /// </summary>
        public override void ShowFormulas() { 
            // Builds the heading from the formatted Mes value and the anoReferencia value parsed
            // to an int, so a formatted "010" shows as "10". If either lookup or the parse throws,
            // the label is set to empty text.
            try {  Label5.Text =  "Valores - Referente ao mês: "+ PageProvider.AUX_VV_MESABERTOProvider["Mes"].GetFormattedValue() + "/"+ int.Parse(PageProvider.AUX_VV_MESABERTOProvider["anoReferencia"].GetFormattedValue()) ;} catch { Label5.Text =  "";}
            // Removes the text that double.NaN prints in the current culture, in case it appears
            // inside the heading.
            this.Label5.Text = this.Label5.Text.Replace(System.Double.NaN.ToString(), "");
            // Escaping runs after the text is assembled, so both provider values are covered.
            this.Label5.Text = this.Label5.Text.Replace("<", "&lt;");
            this.Label5.Text = this.Label5.Text.Replace(">", "&gt;");
        }

        public override void DefinePageContent(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            		this.InitializePageContent();
            // InitializePageContent runs first, then the base class defines the rest of the page
            // content.
            base.DefinePageContent(Item);
        }
            /// <summary>
            /// The public fields below mirror TB_LANCAMENTO columns and are set only by
            /// InitializeAlias; each initial value equals the default it assigns when Item is null
            /// or parsing fails.
            /// </summary>
            public long LANC_IDField = 0;

            public string LANC_DESCRICAOField = "";

            public System.DateTime? LANC_DATAField = null;

            public string LANC_TIPOField = "";

            public double LANC_VALORField = 0.0;

            public bool LANC_PAGOField = false;

            public System.DateTime? LANC_DATA_HORA_INCLUSAOField = null;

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

            public System.DateTime? AtualizadoEmField = null;

            public string AtualizadoPorField = "";

            public string anexo2Field = "";

            public string anexo3Field = "";

            public long idLancamentoMissaoField = 0;

            public long mesRecebidoField = 0;

            public System.DateTime? DataRecebidoField = null;

            public string codIgrejaField = "";

        /// <summary>
        /// Adiciona Campos no PageFormInitialization
        /// </summary>
        /// 
        public override void InitializeAlias(PROJETO.DataProviders.GeneralDataProviderItem Item) {
            	// A new dictionary replaces the previous one, so values from an earlier call never
            	// carry over.
            	this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, System.Object>();
            this.PageProvider.AliasVariables.Clear();
        	                // Each column is read in its own try block, so one missing or
        	                // unparsable value resets only that field to its default. Numbers and
        	                // dates are parsed with the current culture; under a comma-decimal
        	                // culture "12,5" becomes 12.5.
        	                try { if(Item != null) {    LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { LANC_IDField = 0;} } catch { LANC_IDField = 0;}
                       	                try { if(Item != null) {    LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue(); } else { LANC_DESCRICAOField = "";} } catch { LANC_DESCRICAOField = "";}
                       	                try { if(Item != null) {    LANC_DATAField = System.DateTime.Parse(Item["LANC_DATA"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { LANC_DATAField = null;} } catch { LANC_DATAField = null;}
                       	                try { if(Item != null) {    LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue(); } else { LANC_TIPOField = "";} } catch { LANC_TIPOField = "";}
                       	                try { if(Item != null) {    LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { LANC_VALORField = 0.0;} } catch { LANC_VALORField = 0.0;}
                       	                // Boolean columns go through
                       	                // PROJETO.Utility.StringConverterToBool instead of
                       	                // bool.Parse, and any exception from it gives false.
                       	                try { if(Item != null) {    LANC_PAGOField = PROJETO.Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue()); } else { LANC_PAGOField = false;} } catch { LANC_PAGOField = false;}
                       	                try { if(Item != null) {    LANC_DATA_HORA_INCLUSAOField = System.DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { LANC_DATA_HORA_INCLUSAOField = null;} } catch { LANC_DATA_HORA_INCLUSAOField = null;}
                       	                try { if(Item != null) {    COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { COR_IDField = 0;} } catch { COR_IDField = 0;}
                       	                try { if(Item != null) {    CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { CAT_IDField = 0;} } catch { CAT_IDField = 0;}
                       	                try { if(Item != null) {    CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { CT_IDField = 0;} } catch { CT_IDField = 0;}
                       	                try { if(Item != null) {    CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { CC_IDField = 0;} } catch { CC_IDField = 0;}
                       	                try { if(Item != null) {    nota_reciboField = Item["nota_recibo"].GetFormattedValue(); } else { nota_reciboField = "";} } catch { nota_reciboField = "";}
                       	                try { if(Item != null) {    id_membroField = long.Parse(Item["id_membro"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { id_membroField = 0;} } catch { id_membroField = 0;}
                       	                try { if(Item != null) {    tipo_ofertanteField = PROJETO.Utility.StringConverterToBool(Item["tipo_ofertante"].GetFormattedValue()); } else { tipo_ofertanteField = false;} } catch { tipo_ofertanteField = false;}
                       	                try { if(Item != null) {    plano_contaField = Item["plano_conta"].GetFormattedValue(); } else { plano_contaField = "";} } catch { plano_contaField = "";}
                       	                try { if(Item != null) {    forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue(); } else { forma_pagamentoField = "";} } catch { forma_pagamentoField = "";}
                       	                try { if(Item != null) {    CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue(); } else { CAT_NOMEField = "";} } catch { CAT_NOMEField = "";}
                       	                // Month and year are held as long, even though
                       	                // StartListControls sends the year to SQL as Int32.
                       	                try { if(Item != null) {    mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { mesReferenciaField = 0;} } catch { mesReferenciaField = 0;}
                       	                try { if(Item != null) {    anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { anoReferenciaField = 0;} } catch { anoReferenciaField = 0;}
                       	                try { if(Item != null) {    GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { GC_IDField = 0;} } catch { GC_IDField = 0;}
                       	                try { if(Item != null) {    CriadoPorField = Item["CriadoPor"].GetFormattedValue(); } else { CriadoPorField = "";} } catch { CriadoPorField = "";}
                       	                try { if(Item != null) {    AtualizadoEmField = System.DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { AtualizadoEmField = null;} } catch { AtualizadoEmField = null;}
                       	                try { if(Item != null) {    AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue(); } else { AtualizadoPorField = "";} } catch { AtualizadoPorField = "";}
                       	                try { if(Item != null) {    anexo2Field = Item["anexo2"].GetFormattedValue(); } else { anexo2Field = "";} } catch { anexo2Field = "";}
                       	                try { if(Item != null) {    anexo3Field = Item["anexo3"].GetFormattedValue(); } else { anexo3Field = "";} } catch { anexo3Field = "";}
                       	                try { if(Item != null) {    idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { idLancamentoMissaoField = 0;} } catch { idLancamentoMissaoField = 0;}
                       	                try { if(Item != null) {    mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { mesRecebidoField = 0;} } catch { mesRecebidoField = 0;}
                       	                try { if(Item != null) {    DataRecebidoField = System.DateTime.Parse(Item["DataRecebido"].GetFormattedValue(),System.Globalization.CultureInfo.CurrentCulture); } else { DataRecebidoField = null;} } catch { DataRecebidoField = null;}
                       	                try { if(Item != null) {    codIgrejaField = Item["codIgreja"].GetFormattedValue(); } else { codIgrejaField = "";} } catch { codIgrejaField = "";}
                       	// Dictionary.Add throws on a repeated key; each key is added once into the
                       	// fresh dictionary, so this sequence runs without conflict.
                       	this.PageProvider.AliasVariables.Add("LANC_IDField", this.LANC_IDField);
        	this.PageProvider.AliasVariables.Add("LANC_DESCRICAOField", this.LANC_DESCRICAOField);
        	this.PageProvider.AliasVariables.Add("LANC_DATAField", this.LANC_DATAField);
        	this.PageProvider.AliasVariables.Add("LANC_TIPOField", this.LANC_TIPOField);
        	this.PageProvider.AliasVariables.Add("LANC_VALORField", this.LANC_VALORField);
        	this.PageProvider.AliasVariables.Add("LANC_PAGOField", this.LANC_PAGOField);
        	this.PageProvider.AliasVariables.Add("LANC_DATA_HORA_INCLUSAOField", this.LANC_DATA_HORA_INCLUSAOField);
        	this.PageProvider.AliasVariables.Add("COR_IDField", this.COR_IDField);
        	this.PageProvider.AliasVariables.Add("CAT_IDField", this.CAT_IDField);
        	this.PageProvider.AliasVariables.Add("CT_IDField", this.CT_IDField);
        	this.PageProvider.AliasVariables.Add("CC_IDField", this.CC_IDField);
        	this.PageProvider.AliasVariables.Add("nota_reciboField", this.nota_reciboField);
        	this.PageProvider.AliasVariables.Add("id_membroField", this.id_membroField);
        	this.PageProvider.AliasVariables.Add("tipo_ofertanteField", this.tipo_ofertanteField);
        	this.PageProvider.AliasVariables.Add("plano_contaField", this.plano_contaField);
        	this.PageProvider.AliasVariables.Add("forma_pagamentoField", this.forma_pagamentoField);
        	this.PageProvider.AliasVariables.Add("CAT_NOMEField", this.CAT_NOMEField);
        	this.PageProvider.AliasVariables.Add("mesReferenciaField", this.mesReferenciaField);
        	this.PageProvider.AliasVariables.Add("anoReferenciaField", this.anoReferenciaField);
        	this.PageProvider.AliasVariables.Add("GC_IDField", this.GC_IDField);
        	this.PageProvider.AliasVariables.Add("CriadoPorField", this.CriadoPorField);
        	this.PageProvider.AliasVariables.Add("AtualizadoEmField", this.AtualizadoEmField);
        	this.PageProvider.AliasVariables.Add("AtualizadoPorField", this.AtualizadoPorField);
        	this.PageProvider.AliasVariables.Add("anexo2Field", this.anexo2Field);
        	this.PageProvider.AliasVariables.Add("anexo3Field", this.anexo3Field);
        	this.PageProvider.AliasVariables.Add("idLancamentoMissaoField", this.idLancamentoMissaoField);
        	this.PageProvider.AliasVariables.Add("mesRecebidoField", this.mesRecebidoField);
        	this.PageProvider.AliasVariables.Add("DataRecebidoField", this.DataRecebidoField);
        	this.PageProvider.AliasVariables.Add("codIgrejaField", this.codIgrejaField);
                		// Besides the column values, the page itself is exposed to the provider
                		// under the key "BasePage".
                		this.PageProvider.AliasVariables.Add("BasePage", this);
                    }

        protected override void OnLoadComplete(System.EventArgs e) {
            // Verifica se foi Efetuado StartListControl caso não execute
                    this.StartListControls();
            base.OnLoadComplete(e);
        }
        
        #pragma warning restore 1591

        /// <summary>
        /// Positions Provider on one record in one of two ways: directly from a DataRow, or by
        /// looking up a repeater item UniqueID in Repeaterindex and searching by the keys stored
        /// there.
        /// </summary>
        public void DataListProviderSinc(object LineIndex, System.Collections.Hashtable Repeaterindex, PROJETO.DataProviders.GeneralDataProvider Provider) {
            if (LineIndex is System.Data.DataRow) {
                Provider.LocateRecordByRow(((System.Data.DataRow)(LineIndex)));
            }
            else {
                // In the lookup path Repeaterindex must not be null; an empty table, or a name it
                // does not hold, leaves the provider where it was.
                if (((Repeaterindex.Count > 0) 
                            && Repeaterindex.ContainsKey(LineIndex))) {
                    System.Collections.Generic.Dictionary<string, object> pks = new System.Collections.Generic.Dictionary<string, object>();
         			// Splits on '§' and then at the first '=' of each piece;
         			// "mesReferencia=3§anoReferencia=10" becomes mesReferencia → "3" and
         			// anoReferencia → "10", with every value kept as a string.
         			foreach (string linhakey in Repeaterindex[LineIndex].ToString().Split('§')) {
         				pks.Add(linhakey.Substring(0,linhakey.IndexOf("=")),linhakey.Substring(linhakey.IndexOf("=")+1));
         			}
                    // FindRecord receives the column-to-value map built above as its search keys.
                    Provider.FindRecord(pks);
                }
            }
        }
        
        /// <summary>
        /// Efetua Leitura de qual item de DataSource esta sendo clicado
        /// </summary>
        private void DataPage_Load(object sender, System.EventArgs e) {
            if(this.IsPostBack) {
                // __EVENTTARGET holds the UniqueID of the control that posted back, with '$'
                // between naming containers.
                string PostBackControl = this.Request["__EVENTTARGET"];
                int NameEvent = PostBackControl.LastIndexOf("$");
            	if(NameEvent == -1)
            	{
            		// Without a '$', the target is read from __EVENTARGUMENT instead, taking the
            		// text after "|TargetControl:" up to the next '|' or the end.
            		PostBackControl = this.Request["__EVENTARGUMENT"];
            		int BaseTargetName = PostBackControl.LastIndexOf("|TargetControl:");
            		if(BaseTargetName > -1)
            		{
            			// 15 is the length of "|TargetControl:". For
            			// "a|TargetControl:Repeater1$ctl02$Btn|b" the length comes to 19, so the
            			// next line extracts "Repeater1$ctl02$Btn".
            			NameEvent = ((PostBackControl.IndexOf("|", BaseTargetName+1) > -1)? (PostBackControl.IndexOf("|", BaseTargetName+1) - BaseTargetName - 15) : (PostBackControl.Length - 15 - BaseTargetName));
            			PostBackControl = PostBackControl.Substring(BaseTargetName+15,NameEvent);
            		}
            	}
                string[] PostBackControlEventName = PostBackControl.Split(':');
                bool ShowDataWasReady;
            	ShowDataWasReady = true;
                int NameLength = PostBackControl.LastIndexOf("$");
                // The "$" prefix lets a name that begins with "Repeater1$" still match. Because of
                // the one-character shift, the index points at the 'R' of Repeater1 in the
                // unprefixed name.
                int IndexListSource = ("$" + PostBackControl).IndexOf("$Repeater1$");
                if ((IndexListSource != -1)) {
                    if (ShowDataWasReady) {
                        // The current record is shown once, before the provider is moved to the
                        // clicked row.
                        this.PageShow(PROJETO.DataProviders.FormPositioningEnum.Current);
                        ShowDataWasReady = false;
                    }
                    // Drops the last segment, the clicked control itself. For
                    // "ctl00$Main$Repeater1$ctl02$Btn" this gives "ctl00$Main$Repeater1$ctl02".
                    string PathName = PostBackControl.Substring(0, NameLength);
                    // Trims further segments until exactly "Repeater1$item" remains after the
                    // index, so "...$Repeater1$ctl02$Panel" becomes "...$Repeater1$ctl02", the
                    // item UniqueID that ItemDataBound stored.
                    while ((PathName.Substring(IndexListSource).Split('$')).Length > 2) {
                        // Cortar somente o ultimo controle
                        PathName = PathName.Substring(0, PathName.LastIndexOf("$"));
                    }
                    // Passes the item name, not a row, so the sync takes the key-lookup path
                    // through Repeater1Index.
                    DataListProviderSinc(PathName, Repeater1Index, PageProvider.Repeater1RepeaterProvider.DataProvider);
                }
            }
        }
        
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            // Server command requests are handled by this page's local command handler.
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                // Gives typed access to the request's profile by casting Context.Profile.
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected ASP.global_asax ApplicationInstance {
            get {
                // Gives typed access to the running application object by casting
                // Context.ApplicationInstance.
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}
#pragma warning restore CS1591
