/*
 * Checks the reports page, the report form and the payable-accounts page, and that each page in
 * the theory sends a browser without a Referer back to the painel.
 */
using System;
using Xunit;

[Collection("Site")]
public class PaginasTests
{
    private readonly Site Site;

    public PaginasTests(Site Site)
    {
        this.Site = Site;
    }

    [Fact]
    public void Relatorios_links_to_the_report_form()
    {
        Browser Relatorios = Site.NewBrowser().Get("CCRelatoriosPage.aspx");

        Assert.Equal(200, Relatorios.Status);
        Assert.Contains("<a id=\"HyperLink1\" href=\"Pasta/CCAbrirRelatorioPage.aspx?ParamRel=1\">", Relatorios.Html);
    }

    [Fact]
    public void Report_form_opens_on_this_month_and_pops_up_the_chosen_report()
    {
        Browser Form = Site.NewBrowser().Get("Pasta/CCAbrirRelatorioPage.aspx?ParamRel=1");
        Assert.Contains("value=\"" + DateTime.Today.Year + "\" name=\"RadTextBox1\"", Form.Html);
        Assert.Contains("<option value=\"" + DateTime.Today.Month + "\" selected=\"selected\">", Form.Html);
        // The combo renders one empty option before its items, so 13 option tags means the empty
        // choice plus twelve months.
        Assert.Equal(13, Form.Html.Split(new[] { "<option" }, StringSplitOptions.None).Length - 1);

        Form.Post("", "", "RadTextBox1=2025", "ComboBox1=3", "Button1=Abrir");

        Assert.Contains("NavigatePopup('/Finaneiro/CentroCusto/Pasta/RelCCLancamento.aspx?ParamAno=2025&ParamMes=3&ParamCC=1');", Form.Script());
        // Opened with ParamRel=2 and posted with the defaults, the form writes no popup call.
        Assert.DoesNotContain("NavigatePopup", Site.NewBrowser().Get("Pasta/CCAbrirRelatorioPage.aspx?ParamRel=2").Post("", "", "Button1=Abrir").Script());
    }

    [Fact]
    public void Contas_a_pagar_opens_with_its_title()
    {
        // Asked for without a Referer, this page still answers 200, unlike those in the theory
        // below.
        Browser Contas = Site.NewBrowser().Get("ContasaPagarCentroCustoPage.aspx", Referer: false);

        Assert.Equal(200, Contas.Status);
        Assert.Contains("<h1>Contas a pagar</h1>", Contas.Html);
    }

    [Theory]
    [InlineData("ListaLancamentoCentroCusto.aspx")]
    [InlineData("LancamentoReceitaCCPage.aspx")]
    [InlineData("ListaTranferenciaCentroCustoPage.aspx")]
    [InlineData("CCRelatoriosPage.aspx")]
    [InlineData("Pasta/CCAbrirRelatorioPage.aspx?ParamRel=1")]
    public void Pages_asked_for_without_a_referer_redirect_to_the_painel(string Page)
    {
        Browser Browser = Site.NewBrowser().Get(Page, Referer: false);

        // The page's HTML is the failure message, so an unexpected answer shows what was served.
        Assert.True(Browser.Status == 302, Browser.Html);
        Assert.Equal("/Finaneiro/CentroCusto/PainelCentroCusto.aspx", Browser.Location);
    }
}
