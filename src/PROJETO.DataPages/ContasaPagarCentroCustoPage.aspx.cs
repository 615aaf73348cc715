/*
 * Code-behind for a read-only data page over TB_LANCAMENTO records, built on GeneralDataPage,
 * which drives the page lifecycle through the overrides below. CreateProvider builds the page
 * provider. LoadItemFromControl fetches the current record and validates it. InitializeAlias
 * copies each column of that record into a public field and then into the provider's
 * AliasVariables dictionary. Validation then reads those values from the dictionary, so
 * InitializeAlias must run before PageProvider.Validate. PageInsert is false, so controls stay
 * disabled outside edit and the page opens in view mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Data.OleDb;
using System.Web.UI;
using PROJETO.DataProviders;
using System.Globalization;
using PROJETO;
using Telerik.Web.UI;
using System.Xml.Serialization;



namespace PROJETO.DataPages
{
	public class ContasaPagarCentroCustoPage : GeneralDataPage
	{
		/// <summary>
		/// Set only by CreateProvider. Every method that touches PageProvider assumes
		/// CreateProvider has already run.
		/// </summary>
		protected PROJETO.DataProviders.PrvContasaPagarCentroCustoPageProvider PageProvider;
		protected Telerik.Web.UI.RadStyleSheetManager styleSheetManager;
		protected Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;
		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected Telerik.Web.UI.RadCodeBlock BodyCodeBlock;
		protected System.Web.UI.ScriptManager MainScriptManager;
		/// <summary>
		/// Loading panel for the form's AJAX requests. Its name stays as declared.
		/// </summary>
		protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Telerik.Web.UI.RadCodeBlock EndCodeBlock;

		#region Methods

		public override string FormID
		{
			get
			{
				// Fixed identifier passed to the base page. Its value is kept exactly as it
				// stands.
				return "36494";
			}
		}

		public override string TableName
		{
			get
			{
				return "TB_LANCAMENTO";
			}
		}

		public override string DatabaseName
		{
			get
			{
				return "bririvik_castelo";
			}
		}

		public override string PageName
		{
			get
			{
				return "ContasaPagarCentroCustoPage.aspx";
			}
		}

		public override string ProjectID
		{
			get
			{
				return "25BD3B22";
			}
		}

		public override string TableParameters
		{
			get
			{
				// A string rather than a bool, returned as the literal text "false".
				return "false";
			}
		}

		/// <summary>
		/// False makes OnInit and ClearFields disable the controls whenever the page is in the
		/// Normal state.
		/// </summary>
		public override bool PageInsert
		{
			get
			{
				return false;
			}
		}

		public override bool CanEdit
		{
			get
			{
				// Evaluated on every read. The result can change with the current user or record
				// and is never cached.
				return UpdateValidation();
			}
		}

		public override bool CanInsert
		{
			get
			{
				return InsertValidation();
			}
		}

		public override bool CanDelete
		{
			get
			{
				return DeleteValidation();
			}
		}

		public override bool CanView
		{
			get
			{
				// Viewing needs no validation call, unlike edit, insert and delete.
				return true;
			}
		}

		public override bool OpenInEditMode
		{
			get
			{
				// False, so the page starts in view mode. Editing begins only through PageEdit.
				return false;
			}
		}

		public override void CreateProvider()
		{
			// Passes this page to the provider, so the provider can reach the page's state.
			PageProvider = new PrvContasaPagarCentroCustoPageProvider(this);
		}
		
		/// <summary>
		/// Empty, so DefinePageContent adds nothing beyond the base behaviour.
		/// </summary>
		private void InitializePageContent()
		{
		}
		
		protected override void OnInit(EventArgs e)
		{
			// Assigned before base.OnInit, so base initialisation can already use the AJAX panel.
			AjaxPanel = MainAjaxPanel;
			if (IsPostBack)
			{
				// On postbacks the AJAX response re-runs the client-side InitializeClient after a
				// 100 ms delay.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}

			// Since PageInsert is always false, this branch always runs. DisableEnableContros is
			// empty here, so the call has no effect at present.
			if (!this.PageInsert)
				this.DisableEnableContros(false);

			base.OnInit(e);
		}

		/// <summary>
		/// The state check has an empty body. The only work done is refreshing the alias values
		/// from Item.
		/// </summary>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.Normal && IsPostBack)
			{
			}

			InitializeAlias(Item);
		}

		/// <summary>
		/// Returns the provider's item, or the record at PageNumber when the page is in the Normal
		/// state, validated only when EnableValidation is true.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(this.DataProvider);

			if (PageState != FormStateEnum.Normal)
			{
			}
			else
			{
				// In the Normal state nothing is read from controls, so the item is the record at
				// the current position on page PageNumber.
				Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, FormPositioningEnum.Current);
			}

			if (EnableValidation)
			{
				// Aliases are filled first because the provider's validation reads them from
				// AliasVariables.
				InitializeAlias(Item);
				if (PageState == FormStateEnum.Insert)
				{
					// Auxiliary tables are filled only for inserts, before validation runs.
					FillAuxiliarTables();
				}
				PageProvider.Validate(Item);
			}

			// The null check guards against SelectItem returning no record. In that case no errors
			// are added.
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
		/// Empty, so enabling or disabling controls currently has no effect on this page.
		/// </summary>
		public override void DisableEnableContros(bool Action)
		{



		}

		public override void ClearFields(bool ShouldClearFields)
		{
			// The empty block means no field values are cleared, whatever the argument.
			if (ShouldClearFields)
			{
			}
			
			// Outside the Normal state (for example in edit) the controls are enabled. In the
			// Normal state they are disabled, because PageInsert is false.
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
			// Controls are enabled before the base switches to edit mode, so the edit state starts
			// with editable controls.
			DisableEnableContros(true);
			base.PageEdit();
		}

		public override void ShowFormulas()
		{
		}


		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			// Runs before base.DefinePageContent, so any page content would exist before the base
			// fills it from Item.
			InitializePageContent();

			base.DefinePageContent(Item);
		}

		

		
		/// <summary>
		/// Each field mirrors one column of the current record and holds its default (0, "", false
		/// or null) until InitializeAlias has parsed a value.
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

		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// A new dictionary is made on every call, so the Add calls below never meet keys left
			// over from an earlier call.
			PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
				
			try 
			{
				// Each column has its own try/catch, so a bad or missing column resets only that
				// field. For example, an empty LANC_ID string makes Int64.Parse throw
				// FormatException, and the field becomes 0 while the other columns still load.
				if (Item != null)
					LANC_IDField = Int64.Parse(Item["LANC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					LANC_IDField = 0;
			}
			catch
			{
				LANC_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					LANC_DESCRICAOField = Item["LANC_DESCRICAO"].GetFormattedValue();
				else
					LANC_DESCRICAOField = "";
			}
			catch
			{
				LANC_DESCRICAOField = "";
			}
				
			try 
			{
				// Dates are parsed with the current culture. A text that does not fit that
				// culture's date format throws, and the field becomes null instead of a date.
				if (Item != null)
					LANC_DATAField = DateTime.Parse(Item["LANC_DATA"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					LANC_DATAField = null;
			}
			catch
			{
				LANC_DATAField = null;
			}
				
			try 
			{
				if (Item != null)
					LANC_TIPOField = Item["LANC_TIPO"].GetFormattedValue();
				else
					LANC_TIPOField = "";
			}
			catch
			{
				LANC_TIPOField = "";
			}
				
			try 
			{
				// Numbers are also parsed with CultureInfo.CurrentCulture. The decimal separator
				// must match the culture the formatted value was produced in, or parsing fails and
				// the field becomes 0.
				if (Item != null)
					LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					LANC_VALORField = 0;
			}
			catch
			{
				LANC_VALORField = 0;
			}
				
			try 
			{
				// Booleans go through Utility.StringConverterToBool. Any exception from that call
				// leaves the field false.
				if (Item != null)
					LANC_PAGOField = Utility.StringConverterToBool(Item["LANC_PAGO"].GetFormattedValue());
				else
					LANC_PAGOField = false;
			}
			catch
			{
				LANC_PAGOField = false;
			}
				
			try 
			{
				if (Item != null)
					LANC_DATA_HORA_INCLUSAOField = DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					LANC_DATA_HORA_INCLUSAOField = null;
			}
			catch
			{
				LANC_DATA_HORA_INCLUSAOField = null;
			}
				
			try 
			{
				if (Item != null)
					COR_IDField = Int64.Parse(Item["COR_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					COR_IDField = 0;
			}
			catch
			{
				COR_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					CAT_IDField = Int64.Parse(Item["CAT_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					CAT_IDField = 0;
			}
			catch
			{
				CAT_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					CT_IDField = Int64.Parse(Item["CT_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					CT_IDField = 0;
			}
			catch
			{
				CT_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					CC_IDField = Int64.Parse(Item["CC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					CC_IDField = 0;
			}
			catch
			{
				CC_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					nota_reciboField = Item["nota_recibo"].GetFormattedValue();
				else
					nota_reciboField = "";
			}
			catch
			{
				nota_reciboField = "";
			}
				
			try 
			{
				if (Item != null)
					id_membroField = Int64.Parse(Item["id_membro"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					id_membroField = 0;
			}
			catch
			{
				id_membroField = 0;
			}
				
			try 
			{
				if (Item != null)
					tipo_ofertanteField = Utility.StringConverterToBool(Item["tipo_ofertante"].GetFormattedValue());
				else
					tipo_ofertanteField = false;
			}
			catch
			{
				tipo_ofertanteField = false;
			}
				
			try 
			{
				if (Item != null)
					plano_contaField = Item["plano_conta"].GetFormattedValue();
				else
					plano_contaField = "";
			}
			catch
			{
				plano_contaField = "";
			}
				
			try 
			{
				if (Item != null)
					forma_pagamentoField = Item["forma_pagamento"].GetFormattedValue();
				else
					forma_pagamentoField = "";
			}
			catch
			{
				forma_pagamentoField = "";
			}
				
			try 
			{
				if (Item != null)
					CAT_NOMEField = Item["CAT_NOME"].GetFormattedValue();
				else
					CAT_NOMEField = "";
			}
			catch
			{
				CAT_NOMEField = "";
			}
				
			try 
			{
				if (Item != null)
					mesReferenciaField = Int64.Parse(Item["mesReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					mesReferenciaField = 0;
			}
			catch
			{
				mesReferenciaField = 0;
			}
				
			try 
			{
				if (Item != null)
					anoReferenciaField = Int64.Parse(Item["anoReferencia"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					anoReferenciaField = 0;
			}
			catch
			{
				anoReferenciaField = 0;
			}
				
			try 
			{
				if (Item != null)
					GC_IDField = Int64.Parse(Item["GC_ID"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					GC_IDField = 0;
			}
			catch
			{
				GC_IDField = 0;
			}
				
			try 
			{
				if (Item != null)
					CriadoPorField = Item["CriadoPor"].GetFormattedValue();
				else
					CriadoPorField = "";
			}
			catch
			{
				CriadoPorField = "";
			}
				
			try 
			{
				if (Item != null)
					AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					AtualizadoEmField = null;
			}
			catch
			{
				AtualizadoEmField = null;
			}
				
			try 
			{
				if (Item != null)
					AtualizadoPorField = Item["AtualizadoPor"].GetFormattedValue();
				else
					AtualizadoPorField = "";
			}
			catch
			{
				AtualizadoPorField = "";
			}
				
			try 
			{
				if (Item != null)
					anexo2Field = Item["anexo2"].GetFormattedValue();
				else
					anexo2Field = "";
			}
			catch
			{
				anexo2Field = "";
			}
				
			try 
			{
				if (Item != null)
					anexo3Field = Item["anexo3"].GetFormattedValue();
				else
					anexo3Field = "";
			}
			catch
			{
				anexo3Field = "";
			}
				
			try 
			{
				if (Item != null)
					idLancamentoMissaoField = Int64.Parse(Item["idLancamentoMissao"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					idLancamentoMissaoField = 0;
			}
			catch
			{
				idLancamentoMissaoField = 0;
			}
				
			try 
			{
				if (Item != null)
					mesRecebidoField = Int64.Parse(Item["mesRecebido"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					mesRecebidoField = 0;
			}
			catch
			{
				mesRecebidoField = 0;
			}
				
			try 
			{
				if (Item != null)
					DataRecebidoField = DateTime.Parse(Item["DataRecebido"].GetFormattedValue(), CultureInfo.CurrentCulture);
				else
					DataRecebidoField = null;
			}
			catch
			{
				DataRecebidoField = null;
			}
				
			try 
			{
				if (Item != null)
					codIgrejaField = Item["codIgreja"].GetFormattedValue();
				else
					codIgrejaField = "";
			}
			catch
			{
				codIgrejaField = "";
			}
				// Values are added only after all parsing is done. Value-type fields are boxed
				// here, so later changes to the fields do not reach the dictionary until
				// InitializeAlias runs again.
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
			// The page itself is stored under "BasePage", so code that reads the aliases can reach
			// the page. Adding a key twice would throw ArgumentException, so each key must stay
			// unique.
			PageProvider.AliasVariables.Add("BasePage", this);
		}

		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			// Server commands are forwarded unchanged to the base class's local command handling.
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}

		#region Codebehind Wrappers

		protected System.Web.Profile.DefaultProfile Profile
		{
			get
			{
				// Casts the context profile. An InvalidCastException is thrown if the profile is
				// of another type.
				return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
			}
		}
		
		protected ASP.global_asax ApplicationInstance
		{
			get
			{
				// Casts to the application's global_asax type. Any other application instance type
				// makes this cast throw.
				return ((ASP.global_asax)(this.Context.ApplicationInstance));
			}
		}


		#endregion
		#endregion

	}
}
