/*
 * Shows one TB_LANCAMENTO record on a view-only data page. Overridden properties give the base
 * page its identity and rights, and CreateProvider builds the PrvCCRelatoriosPageProvider that the
 * other methods use. LoadItemFromControl fetches a record; in Normal state that is the last record
 * of the current page number. InitializeAlias copies each column of that record into a typed
 * public field, using a default when the item is null or a value fails to parse. It then publishes
 * the fields and the page itself in the provider's AliasVariables, so that Validate can read them.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using System.Collections.Generic;
using System.Globalization;
using PROJETO.DataProviders;
using PROJETO;
namespace PROJETO.DataPages
{
	public partial class CCRelatoriosPage : GeneralDataPage
	{
		/// <summary>
		/// Assigned only in CreateProvider. LoadItemFromControl and InitializeAlias dereference it
		/// without a null check, so the provider must be created before either runs.
		/// </summary>
		protected PrvCCRelatoriosPageProvider PageProvider;

		/// <summary>
		/// Each of these fields mirrors one column of the current record and is overwritten by
		/// every InitializeAlias call. The initial values (0, "", null, false) are the same
		/// defaults used when the item is null or a value cannot be parsed.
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

		/// <summary>
		/// The identity values below are fixed literals, not read from configuration, so they
		/// change only by editing this class.
		/// </summary>
		public override string FormID
		{
			get
			{
				return "36502";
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
				return "CCRelatoriosPage.aspx";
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
				return "false";
			}
		}

		/// <summary>
		/// Because this is false, OnInit always calls DisableEnableContros(false), and ClearFields
		/// enables controls only outside Normal state.
		/// </summary>
		public override bool PageInsert
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Evaluated on every read, so the answer follows whatever UpdateValidation returns at that
		/// moment. CanInsert and CanDelete work the same way.
		/// </summary>
		public override bool CanEdit
		{
			get
			{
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

		/// <summary>
		/// Viewing is granted unconditionally, unlike the edit, insert and delete rights above.
		/// </summary>
		public override bool CanView
		{
			get
			{
				return true;
			}
		}

		public override bool OpenInEditMode
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Passes the page itself to the provider constructor, so the provider is bound to this
		/// page instance.
		/// </summary>
		public override void CreateProvider()
		{
			PageProvider = new PrvCCRelatoriosPageProvider(this);
		}

		private void InitializePageContent()
		{
		}

		protected override void OnInit(EventArgs e)
		{
			// AjaxPanel is set before the postback check, because the script queue on the next
			// step belongs to it.
			AjaxPanel = this.MainAjaxPanel;
			if (IsPostBack)
			{
				// On postbacks, queues a client script that calls InitializeClient after a 100 ms
				// timeout, once the partial response has been applied.
				AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}

			// A request with no referrer, such as a typed URL or a bookmark, is sent to the start
			// page. Response.Redirect(string) ends the response, and base.OnInit is only reached
			// in the else branch.
			if (HttpContext.Current.Request.UrlReferrer == null)
			{
				HttpContext.Current.Response.Redirect(Utility.StartPageName);
			}
			else
			{
				// DisableEnableContros is a no-op in this class, so this call has no visible
				// effect here.
				if (!PageInsert)
					DisableEnableContros(false);

				base.OnInit(e);
			}
		}

		/// <summary>
		/// Control values are not copied into the item. The only effect is refreshing the alias
		/// fields and the AliasVariables dictionary from the item.
		/// </summary>
		public override void UpdateItemFromControl(PROJETO.DataProviders.GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.Normal && IsPostBack)
			{
			}

			InitializeAlias(Item);
		}

		/// <summary>
		/// Returns the item that validation and error reporting work on, and adds its errors to
		/// PageErrors.
		/// </summary>
		public override PROJETO.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			PROJETO.DataProviders.GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

			if (PageState != FormStateEnum.Normal)
			{
			}
			else
			{
				// In Normal state the provider item is replaced by the last record for PageNumber.
				// That record may be null, which the check further down allows for.
				Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Last);
			}

			if (EnableValidation)
			{
				// Alias fields are refreshed before Validate so the provider checks the values of
				// this item rather than the previous one.
				InitializeAlias(Item);

				if (PageState == FormStateEnum.Insert)
				{
					// Auxiliary tables are filled only while inserting, before validation runs.
					FillAuxiliarTables();
				}

				PageProvider.Validate(Item);
			}

			// A null item skips error collection instead of throwing.
			if (Item != null)
				PageErrors.Add(Item.Errors); // Atualiza a lista de erros da página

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

		/// <summary>
		/// With PageInsert false, controls are enabled in every state except Normal. For example,
		/// Edit state leads to DisableEnableContros(true), and Normal leads to
		/// DisableEnableContros(false).
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			if (ShouldClearFields)
			{
			}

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
			// Controls are enabled before base.PageEdit runs, so the base edit logic sees them
			// already enabled.
			DisableEnableContros(true);
			base.PageEdit();
		}

		public override void ShowFormulas()
		{
		}

		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			// Runs the page-specific setup, currently empty, before the base page fills in content
			// from the item.
			InitializePageContent();
			base.DefinePageContent(Item);
		}


		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			// A new dictionary on each call keeps the Add calls below from throwing on duplicate
			// keys when this method runs more than once per request.
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();

			// LANC_ID
			try
			{
				if (Item != null)
				{
					// long.Parse with the current culture accepts only an optional sign and
					// digits. For example, "1.234" or an empty string throws, and the catch sets
					// the field to 0.
					LANC_IDField = long.Parse(Item["LANC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// LANC_DESCRICAO
			try
			{
				if (Item != null)
				{
					// String columns are copied as formatted text. Any exception, such as a
					// missing column, falls back to "".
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

			// LANC_DATA
			try
			{
				if (Item != null)
				{
					// Day and month order follow the current culture. An empty or unparseable
					// value leaves the field null rather than DateTime.MinValue.
					LANC_DATAField = DateTime.Parse(Item["LANC_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// LANC_TIPO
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

			// LANC_VALOR
			try
			{
				if (Item != null)
				{
					// The current culture sets the decimal separator. "12,50" gives 12.5 in a
					// culture that uses a decimal comma, but 1250 in one where the comma groups
					// thousands.
					LANC_VALORField = double.Parse(Item["LANC_VALOR"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// LANC_PAGO
			try
			{
				if (Item != null)
				{
					// Conversion is done by Utility.StringConverterToBool, and any exception it
					// throws results in false.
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

			// LANC_DATA_HORA_INCLUSAO
			try
			{
				if (Item != null)
				{
					// Parsed the same way as LANC_DATA, so an inclusion timestamp that fails to
					// parse becomes null.
					LANC_DATA_HORA_INCLUSAOField = DateTime.Parse(Item["LANC_DATA_HORA_INCLUSAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// COR_ID
			try
			{
				if (Item != null)
				{
					COR_IDField = long.Parse(Item["COR_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// CAT_ID
			try
			{
				if (Item != null)
				{
					CAT_IDField = long.Parse(Item["CAT_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// CT_ID
			try
			{
				if (Item != null)
				{
					CT_IDField = long.Parse(Item["CT_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// CC_ID
			try
			{
				if (Item != null)
				{
					CC_IDField = long.Parse(Item["CC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// nota_recibo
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

			// id_membro
			try
			{
				if (Item != null)
				{
					id_membroField = long.Parse(Item["id_membro"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// tipo_ofertante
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

			// plano_conta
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

			// forma_pagamento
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

			// CAT_NOME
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

			// mesReferencia
			try
			{
				if (Item != null)
				{
					// Month and year references are stored as long with no range check, so any
					// integer the record holds is kept as is.
					mesReferenciaField = long.Parse(Item["mesReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// anoReferencia
			try
			{
				if (Item != null)
				{
					anoReferenciaField = long.Parse(Item["anoReferencia"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// GC_ID
			try
			{
				if (Item != null)
				{
					GC_IDField = long.Parse(Item["GC_ID"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// CriadoPor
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

			// AtualizadoEm
			try
			{
				if (Item != null)
				{
					AtualizadoEmField = DateTime.Parse(Item["AtualizadoEm"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// AtualizadoPor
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

			// anexo2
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

			// anexo3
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

			// idLancamentoMissao
			try
			{
				if (Item != null)
				{
					idLancamentoMissaoField = long.Parse(Item["idLancamentoMissao"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// mesRecebido
			try
			{
				if (Item != null)
				{
					mesRecebidoField = long.Parse(Item["mesRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// DataRecebido
			try
			{
				if (Item != null)
				{
					DataRecebidoField = DateTime.Parse(Item["DataRecebido"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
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

			// codIgreja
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
			// Keys are the field names, including the "Field" suffix. Value-type fields are boxed
			// here, so later changes to the fields do not change the dictionary until
			// InitializeAlias runs again.
			PageProvider.AliasVariables.Add("LANC_IDField", this.LANC_IDField);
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
			// Also exposes the page instance under "BasePage", so consumers of AliasVariables can
			// reach page members beyond the listed fields.
			PageProvider.AliasVariables.Add("BasePage", this);

		}

		/// <summary>
		/// Server commands are forwarded unchanged to the local command handler, with the same
		/// name, target and parameters.
		/// </summary>
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
	}
}
