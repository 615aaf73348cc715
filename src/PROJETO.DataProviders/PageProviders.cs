/*
 * Page providers for several pages, each tied to the main table and key it passes to the base
 * constructor. The constructors add the page's other providers: GeneralGridProvider wrappers for
 * grids and repeaters, auxiliary providers, combo providers and fixed combo item lists.
 * PrvLancamentoReceitaCCPagePageProvider also marks required fields and, on insert or update, sets
 * fields the form does not supply before handing the item to the base class.
 */
using System;
using System.Collections.Generic;
using PROJETO.DataPages;

namespace PROJETO.DataProviders
{
    public class PrvPainelCentroCustoPageProvider : GeneralPageProvider
    {
        public GeneralGridProvider Repeater1RepeaterProvider;
        public GeneralDataProvider AUX_VV_MESABERTOProvider;

        public PrvPainelCentroCustoPageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
            // The repeater's provider has a composite key of mesReferencia and anoReferencia.
            Repeater1RepeaterProvider = new GeneralGridProvider(CreateProvider("VV_PAINEL_CENTRO_CUSTO", null, "mesReferencia", "anoReferencia"));
            // Registered as auxiliary with no key fields, so it takes part in FillAuxiliarTables.
            AUX_VV_MESABERTOProvider = CreateAuxiliarProvider("VV_MESABERTO", null);
        }
    }

    public class PrvListaLancamentoCentroCustoPageProvider : GeneralPageProvider
    {
        public GeneralGridProvider ListaLancamentoCentroCusto_Grid1Provider;
        public GeneralDataProvider AUX_VV_MESABERTOProvider;

        public PrvListaLancamentoCentroCustoPageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
            ListaLancamentoCentroCusto_Grid1Provider = new GeneralGridProvider(CreateProvider("VV_LANCAMENTO_CENTRO_CUSTO", null, "LANC_ID"));
            AUX_VV_MESABERTOProvider = CreateAuxiliarProvider("VV_MESABERTO", null);
        }
    }

    public class PrvLancamentoReceitaCCPagePageProvider : GeneralPageProvider
    {
        public GeneralDataProvider AUX_TB_CATEGORIAProvider;
        public GeneralDataProvider AUX_VV_MESABERTOProvider;
        public GeneralDataProvider GC_IDProvider;
        public GeneralDataProvider ComboBox1Provider;
        public GeneralDataProvider CT_IDProvider;
        public GeneralDataProvider ComboBox5Provider;
        public GeneralDataProvider CBCorrentistaProvider;
        public GeneralGridProvider GridLancamentoEntradaCentroCustoProvider;

        /// <summary>
        /// Fixed options for a combo without a provider, filled through the list overload of
        /// FillCombo. Text and value are the same string, so the stored value is the shown text.
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox4Items = new List<RadComboBoxDataItem>
        {
            new RadComboBoxDataItem("Dinheiro", "Dinheiro"),
            new RadComboBoxDataItem("PIX", "PIX"),
            new RadComboBoxDataItem("Cartão de Débito", "Cartão de Débito"),
            new RadComboBoxDataItem("Cartão de Crédito", "Cartão de Crédito"),
            new RadComboBoxDataItem("Transferência Bancária", "Transferência Bancária"),
            new RadComboBoxDataItem("Cheque", "Cheque")
        };

        public PrvLancamentoReceitaCCPagePageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
            // Locates the category through index PK_TB_CATEGORIA with keys CAT_ID and GC_ID;
            // InsertItem and UpdateItem copy CAT_NOME from whatever record it holds.
            AUX_TB_CATEGORIAProvider = CreateAuxiliarProvider("TB_CATEGORIA", "PK_TB_CATEGORIA", "CAT_ID", "GC_ID");
            AUX_VV_MESABERTOProvider = CreateAuxiliarProvider("VV_MESABERTO", null);
            // In these combo providers, the second argument is the stored value and the third is
            // the shown text.
            GC_IDProvider = CreateComboProvider("TB_GRUPO_CATEGORIA", "GC_ID", "GC_NOME");
            ComboBox1Provider = CreateComboProvider("TB_CATEGORIA", "CAT_ID", "CAT_NOME");
            CT_IDProvider = CreateComboProvider("TB_CONTA", "CT_ID", "CT_NOME");
            ComboBox5Provider = CreateComboProvider("TB_MEMBRO", "id_membro", "nome");
            CBCorrentistaProvider = CreateComboProvider("TB_CORRENTISTA", "COR_ID", "COR_NOME");
            GridLancamentoEntradaCentroCustoProvider = new GeneralGridProvider(CreateProvider("VV_LANCAMENTO_RECEITA_CC", null, "LANC_ID"));
            // The main provider's RequiredFields dictionary is changed in place, mapping each
            // field name to a label. Dictionary.Add throws if a name is already present.
            Dictionary<string, string> Required = MainProvider.DataProvider.RequiredFields;
            Required.Add("GC_ID", "Grupo");
            Required.Add("CAT_ID", "Categoria");
            Required.Add("LANC_DATA", "Data");
            Required.Add("CT_ID", "Conta");
            Required.Add("forma_pagamento", "Forma de pagamento");
            Required.Add("LANC_VALOR", "Valor");
            Required.Add("DataRecebido", "Data recebido");
        }

        /// <summary>
        /// Receita do centro de custo conectado, no mês aberto, com o nome da categoria e a hora da inclusão.
        /// </summary>
        public override void InsertItem(GeneralDataProviderItem Item)
        {
            // Fields the form does not supply are forced before the insert: the type, the logged
            // user in CC_ID, the reference month and year from EnvironmentVariable, and the
            // current local time. Conversion errors from these go into Item.Errors.
            Item.SetFieldValue(Item["LANC_TIPO"], "Receita");
            Item.SetFieldValue(Item["CC_ID"], EnvironmentVariable.LoggedObsUser);
            Item.SetFieldValue(Item["mesReferencia"], EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.mesReferencia);
            Item.SetFieldValue(Item["anoReferencia"], EnvironmentVariable.bririvik_castelo.TB_MES_REFERENCIA.anoReferencia);
            Item.SetFieldValue(Item["LANC_DATA_HORA_INCLUSAO"], DateTime.Now);
            // CAT_NOME reflects whatever category record the auxiliary provider holds at this
            // point.
            Item.SetFieldValue(Item["CAT_NOME"], AUX_TB_CATEGORIAProvider["CAT_NOME"].GetValue());
            base.InsertItem(Item);
        }

        public override void UpdateItem(GeneralDataProviderItem Item)
        {
            // Updates refresh only the category name; the type, the user and the reference month
            // keep the values already in the item.
            Item.SetFieldValue(Item["CAT_NOME"], AUX_TB_CATEGORIAProvider["CAT_NOME"].GetValue());
            base.UpdateItem(Item);
        }
    }

    public class PrvListaTranferenciaCentroCustoPageProvider : GeneralPageProvider
    {
        public GeneralGridProvider ListaTransf_CCProvider;

        public PrvListaTranferenciaCentroCustoPageProvider(GeneralDataPage Page) : base(Page, "TB_TRANSFERENCIA", "TF_ID")
        {
            ListaTransf_CCProvider = new GeneralGridProvider(CreateProvider("VV_TRANSFERENCIA_CENTRO_CUSTO", null, "TF_ID"));
        }
    }

    public class PrvContasaPagarCentroCustoPageProvider : GeneralPageProvider
    {
        public PrvContasaPagarCentroCustoPageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
        }
    }

    public class PrvCCRelatoriosPageProvider : GeneralPageProvider
    {
        public PrvCCRelatoriosPageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
        }
    }

    public class CCAbrirRelatorioPageProvider : GeneralPageProvider
    {
        /// <summary>
        /// Month names map to their numbers as text, "1" to "12".
        /// </summary>
        public List<RadComboBoxDataItem> ComboBox1Items = new List<RadComboBoxDataItem>
        {
            new RadComboBoxDataItem("Janeiro", "1"),
            new RadComboBoxDataItem("Fevereiro", "2"),
            new RadComboBoxDataItem("Março", "3"),
            new RadComboBoxDataItem("Abril", "4"),
            new RadComboBoxDataItem("Maio", "5"),
            new RadComboBoxDataItem("Junho", "6"),
            new RadComboBoxDataItem("Julho", "7"),
            new RadComboBoxDataItem("Agosto", "8"),
            new RadComboBoxDataItem("Setembro", "9"),
            new RadComboBoxDataItem("Outubro", "10"),
            new RadComboBoxDataItem("Novembro", "11"),
            new RadComboBoxDataItem("Dezembro", "12")
        };

        public CCAbrirRelatorioPageProvider(GeneralDataPage Page) : base(Page, "TB_LANCAMENTO", "LANC_ID")
        {
        }
    }
}
