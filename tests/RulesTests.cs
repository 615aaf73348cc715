/*
 * Tests the data layer and the income page's provider directly, without the web server. Each test
 * gets a fresh temporary database built from schema.sql and dados.sql, under pt-BR culture so
 * numbers and dates parse as the pages enter them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using COMPONENTS.Data;
using PROJETO;
using PROJETO.DataPages;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using Xunit;

/// <summary>
/// The rules the jobs rest on, over a database made from the shipped schema and sample data.
/// </summary>
public class RulesTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each gets its own file, which Dispose deletes.
    /// </summary>
    private readonly string File = Path.GetTempFileName();
    private readonly DataAccessObject Dao;

    public RulesTests()
    {
        // Under pt-BR "1.234,56" reads as 1234.56 and dates as dd/MM/yyyy.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
        Dao = new DataAccessObject("Data Source=" + File);
        Dao.Execute(System.IO.File.ReadAllText(Path.Combine(Site.Root, "src/App_Data/schema.sql")) + System.IO.File.ReadAllText(Path.Combine(Site.Root, "src/App_Data/dados.sql")));
    }

    public void Dispose()
    {
        System.IO.File.Delete(File);
    }

    [Fact]
    public void ToSql_writes_each_type_as_its_literal()
    {
        // Numbers come out unquoted and invariant, dates quoted as yyyy-MM-dd HH:mm:ss, booleans
        // as 1, strings quoted with inner quotes doubled. An empty number gives NULL; an empty
        // string stays '' unless the third argument is true, and with it non-numeric text throws
        // FormatException.
        Assert.Equal("42", Dao.ToSql("42", FieldType.Int32, true));
        Assert.Equal("9000000000", Dao.ToSql("9000000000", FieldType.Int64));
        Assert.Equal("1234.56", Dao.ToSql("1.234,56", FieldType.Decimal));
        Assert.Equal("'2026-11-03 00:00:00'", Dao.ToSql("03/11/2026", FieldType.DateTime));
        Assert.Equal("1", Dao.ToSql("True", FieldType.Bool));
        Assert.Equal("'O''Brien'", Dao.ToSql("O'Brien", FieldType.String));
        Assert.Equal("NULL", Dao.ToSql("", FieldType.Int64));
        Assert.Equal("''", Dao.ToSql("", FieldType.String));
        Assert.Equal("NULL", Dao.ToSql("", FieldType.String, true));
        Assert.Throws<FormatException>(() => Dao.ToSql("abc", FieldType.Int64, true));
    }

    [Fact]
    public void ApplyMask_formats_numbers_by_the_masks_decimals_and_puts_digits_in_place()
    {
        // NUMBER pads to the mask's two decimals (1500,5 to 1500,50, -200 to -200,00) and leaves
        // non-numbers alone; TEXT places digits in the 9 slots and stops when they run out, so
        // 1012 gives 10/12 without the next separator.
        Assert.Equal("1500,50", Mask.ApplyMask("1500,5", "99999999,99", "NUMBER"));
        Assert.Equal("-200,00", Mask.ApplyMask("-200", "99999999,99", "NUMBER"));
        Assert.Equal("abc", Mask.ApplyMask("abc", "99999999,99", "NUMBER"));
        Assert.Equal("10/12/2026", Mask.ApplyMask("10122026", "99/99/9999", "TEXT"));
        Assert.Equal("10/12", Mask.ApplyMask("1012", "99/99/9999", "TEXT"));
    }

    [Fact]
    public void SelectItems_counts_all_rows_of_the_filter_and_pages_them_in_order()
    {
        GeneralDataProvider Provider = new GeneralDataProvider(Dao, "VV_LANCAMENTO_CENTRO_CUSTO", null, "LANC_ID")
        {
            FiltroAtual = "[CC_ID] = 1 AND [mesReferencia] = 11",
            OrderBy = "[LANC_VALOR] DESC"
        };
        int Count = 0;

        // Page index 0 of size 3 gives the three largest values, Count receives all 12 matching
        // rows, and page index 1 of size 10 holds rows 11 and 12.
        Assert.Equal(new[] { 1000m, 300m, 250.50m }, Provider.SelectItems(0, 3, ref Count).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["LANC_VALOR"])));
        Assert.Equal(12, Count);
        Assert.Equal(new[] { 20m, 14m }, Provider.SelectItems(1, 10, ref Count).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["LANC_VALOR"])));
    }

    private PrvLancamentoReceitaCCPagePageProvider ReceitaProvider()
    {
        return new PrvLancamentoReceitaCCPagePageProvider(new LancamentoReceitaCCPage { Dao = Dao });
    }

    [Fact]
    public void Receita_requires_grupo_categoria_data_conta_forma_valor_and_data_recebido()
    {
        PrvLancamentoReceitaCCPagePageProvider Provider = ReceitaProvider();
        GeneralDataProviderItem Item = Provider.GetDataProviderItem(Provider.MainProvider.DataProvider);
        Provider.Validate(Item);
        // An empty item reports the seven required fields, in this order.
        Assert.Equal(new[] { "GC_ID", "CAT_ID", "LANC_DATA", "CT_ID", "forma_pagamento", "LANC_VALOR", "DataRecebido" }, Item.Errors.Select(e => e.Key));

        Item = Provider.GetDataProviderItem(Provider.MainProvider.DataProvider);
        foreach (string Field in new[] { "GC_ID", "CAT_ID", "CT_ID" }) Item.SetFieldValue(Item[Field], "1");
        foreach (string Field in new[] { "LANC_DATA", "DataRecebido" }) Item.SetFieldValue(Item[Field], "10/12/2026");
        // Spaces alone count as empty, so with the rest filled only Forma de pagamento is
        // reported.
        Item.SetFieldValue(Item["forma_pagamento"], "  ");
        Item.SetFieldValue(Item["LANC_VALOR"], "12,50", false);
        Provider.Validate(Item);
        Assert.Equal("O campo Forma de pagamento é obrigatório.", Assert.Single(Item.Errors).Value);
    }

    [Fact]
    public void FillCombo_lists_rows_that_start_with_the_typed_text_and_match_the_client_fields()
    {
        PrvLancamentoReceitaCCPagePageProvider Provider = ReceitaProvider();
        Func<Action<RadComboBox>, IEnumerable<string>> Fill = Action => { RadComboBox Combo = new RadComboBox(); Action(Combo); return Combo.Items.Select(i => i.Text + "=" + i.Value); };

        // With true only text starting with "ma" is kept, in any case; the dictionary filters by
        // the client field GC_ID, so group 2 lists Cantina and Retiro.
        Assert.Equal(new[] { "Maria Souza=2" }, Fill(c => Provider.FillCombo(Provider.ComboBox5Provider, c, 0, "ma", true)));
        Assert.Equal(3, Fill(c => Provider.FillCombo(Provider.ComboBox5Provider, c, 0, "ma", false)).Count());
        Assert.Equal(new[] { "Cantina=4", "Retiro=3" }, Fill(c => Provider.FillCombo(Provider.ComboBox1Provider, c, 0, "", false, new Dictionary<string, object> { { "GC_ID", "2" } })));
        Assert.Equal(new[] { "PIX=PIX" }, Fill(c => Provider.FillCombo(Provider.ComboBox4Items, c, 0, "pi", true)));
    }
}
