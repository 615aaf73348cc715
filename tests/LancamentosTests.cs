/*
 * Drives the cost-centre entry list through a Browser against the running site. It checks the open
 * month's heading and both grid pages, sorting by the value column, and what each row button
 * answers, finding rows by description rather than by position.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Joins the Site collection, so these classes share one started server and run one after another.
/// </summary>
[Collection("Site")]
public class LancamentosTests
{
    private readonly Site Site;

    public LancamentosTests(Site Site)
    {
        this.Site = Site;
    }

    [Fact]
    public void Lists_the_cost_centres_entries_of_the_open_month_in_pages()
    {
        Browser Lista = Site.NewBrowser().Get("ListaLancamentoCentroCusto.aspx");
        Assert.Equal("Lançamentos  - Referente ao mês: Novembro/2026", Lista.Text("Label1"));
        var Rows = Lista.GridRows();
        Assert.Equal(10, Rows.Count);
        Assert.Equal(new[] { "João Silva", "Dízimo de novembro", "Receita", "02/11/2026", "1.000,00", "Dízimo", "Caixa", "Editar", "Excluir", "Recibo" }, Rows[0]);

        // The first page holds ten rows and Page$1 asks for the second, which holds the other two;
        // the twelve descriptions are sorted ordinally before comparing, so display order does not
        // matter.
        Rows.AddRange(Lista.Post("Grid1", "Page$1").GridRows());

        Assert.Equal(new[] { "Aluguel do sítio", "Compra de lanches", "Cordas de violão", "Dízimo atrasado", "Dízimo de novembro", "Gasolina da van",
            "Impressão de cartazes", "Oferta do culto jovem", "Oferta especial", "Patrocínio do retiro", "Transferência para o banco", "Venda da cantina" },
            Rows.Select(r => r[1]).OrderBy(d => d, System.StringComparer.Ordinal).ToArray());
    }

    [Fact]
    public void Header_click_sorts_by_the_column_and_a_second_click_reverses()
    {
        Browser Lista = Site.NewBrowser().Get("ListaLancamentoCentroCusto.aspx");

        // The first Sort$LANC_VALOR orders ascending (14,00 first), and posting the same argument
        // from the sorted page reverses it (1.000,00 first).
        Assert.Equal(new[] { "14,00", "20,00", "45,75" }, Lista.Post("Grid1", "Sort$LANC_VALOR").GridRows().Select(r => r[4]).Take(3));
        Assert.Equal(new[] { "1.000,00", "300,00", "250,50" }, Lista.Post("Grid1", "Sort$LANC_VALOR").GridRows().Select(r => r[4]).Take(3));
    }

    [Fact]
    public void Row_buttons_redirect_or_send_the_scripts_with_the_rows_id()
    {
        Browser Lista = Site.NewBrowser().Get("ListaLancamentoCentroCusto.aspx");
        var Descriptions = Lista.GridRows().Select(r => r[1]).ToList();
        // Indexes come from the first page's descriptions, so each Row$index$column argument hits
        // the intended entry whatever the grid's order.
        string Receita = "Row$" + Descriptions.IndexOf("Dízimo de novembro") + "$";
        string Despesa = "Row$" + Descriptions.IndexOf("Impressão de cartazes") + "$";
        string Transferencia = "Row$" + Descriptions.IndexOf("Transferência para o banco") + "$";

        Assert.Equal("/Finaneiro/CentroCusto/LancamentoCC.aspx?ParamID=1", Lista.Post("Grid1", Receita + "GridColumn1").Location);
        // The previous post answered 302, leaving redirect text in Html, so the list is fetched
        // again before posting; editing a transfer answers 200 instead of redirecting.
        Assert.Equal(200, Lista.Get("ListaLancamentoCentroCusto.aspx").Post("Grid1", Transferencia + "GridColumn1").Status);
        Assert.Contains("Navigate('/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID=4', true", Lista.Post("Grid1", Despesa + "GridColumn2").Script());
        Assert.Contains("Navigate('/Relatorios/ReciboEntrada.aspx?ParamIDLancamento=1', true", Lista.Post("Grid1", Receita + "GridColumn3").Script());
        Assert.Contains("Navigate('/Relatorios/ReciboSaida.aspx?ParamIdLancamento=4', true", Lista.Post("Grid1", Despesa + "GridColumn3").Script());
        Assert.DoesNotContain("Recibo", Lista.Post("Grid1", Transferencia + "GridColumn3").Script());
    }
}
