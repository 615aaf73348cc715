/*
 * Checks the painel's heading, totals and links for the open month, then makes October the open
 * month and checks that heading and totals follow.
 */
using Xunit;

[Collection("Site")]
public class PainelTests
{
    private readonly Site Site;

    public PainelTests(Site Site)
    {
        this.Site = Site;
    }

    [Fact]
    public void Painel_shows_the_signed_in_cost_centres_totals_of_the_open_month()
    {
        // Unlike the pages in the PaginasTests theory, the painel answers 200 without a Referer.
        Browser Painel = Site.NewBrowser().Get("PainelCentroCusto.aspx", Referer: false);

        Assert.Equal(200, Painel.Status);
        Assert.Equal("Valores - Referente ao mês: Novembro/2026", Painel.Text("Label5"));
        Assert.Matches("Label28[^>]*>1820,00<", Painel.Html);
        Assert.Matches("Label31[^>]*>320,00<", Painel.Html);
        // In both months Label33 equals Label28 minus Label31: 1820,00 − 320,00 = 1500,00 here,
        // 500,00 − 100,00 = 400,00 for October.
        Assert.Matches("Label33[^>]*>1500,00<", Painel.Html);
        Assert.Contains("Igreja - Tesouraria", Painel.Html);
        foreach (string Page in new[] { "ListaLancamentoCentroCusto.aspx", "LancamentoReceitaCCPage.aspx", "ListaTranferenciaCentroCustoPage.aspx", "ContasaPagarCentroCustoPage.aspx", "CCRelatoriosPage.aspx" })
            Assert.Contains("href=\"" + Page + "\"", Painel.Html);
    }

    [Fact]
    public void Another_open_month_changes_heading_and_totals()
    {
        Site.Restoring("TB_MES_REFERENCIA", () =>
        {
            // aberto becomes the result of mesReferencia = 10, so only October's row is open;
            // Restoring puts the table back afterwards.
            Site.Dao.Execute("UPDATE TB_MES_REFERENCIA SET aberto = (mesReferencia = 10)");

            Browser Painel = Site.NewBrowser().Get("PainelCentroCusto.aspx");

            Assert.Equal("Valores - Referente ao mês: Outubro/2026", Painel.Text("Label5"));
            Assert.Matches("Label28[^>]*>500,00<", Painel.Html);
            Assert.Matches("Label31[^>]*>100,00<", Painel.Html);
            Assert.Matches("Label33[^>]*>400,00<", Painel.Html);
        });
    }
}
