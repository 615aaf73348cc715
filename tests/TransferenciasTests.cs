/*
 * Tests the cost-centre transfer list page through a shared Site fixture. One test reads the
 * rendered grid and checks that row buttons post back scripts navigating to the edit or delete
 * page for a transfer id. The other empties the relevant transfers inside Site.Restoring on
 * TB_TRANSFERENCIA and checks the empty-grid output.
 */
using System.Linq;
using Xunit;

/// <summary>
/// Tests in one xUnit collection share the Site fixture and do not run in parallel with each other.
/// </summary>
[Collection("Site")]
public class TransferenciasTests
{
    private readonly Site Site;

    public TransferenciasTests(Site Site)
    {
        this.Site = Site;
    }

    [Fact]
    public void Lists_the_transfers_from_or_to_the_cost_centre_newest_first_with_their_buttons()
    {
        Browser Lista = Site.NewBrowser().Get("ListaTranferenciaCentroCustoPage.aspx");

        Assert.Equal("Transferências do centro de custo", Lista.Text("Label1"));
        Assert.Equal(new[]
        {
            new[] { "Ajuda ao infantil", "13/11/2026", "Caixa", "Caixa", "100,00", "Editar", "Excluir" },
            new[] { "Reserva para o retiro", "11/11/2026", "Banco do Brasil", "Poupança", "300,00", "Editar", "Excluir" },
            new[] { "Depósito das ofertas", "04/11/2026", "Caixa", "Banco do Brasil", "800,00", "Editar", "Excluir" },
            new[] { "Troco do caixa", "20/10/2026", "Banco do Brasil", "Caixa", "50,00", "Editar", "Excluir" }
        }, Lista.GridRows());
        // Row 0 is the newest transfer; its edit button targets ParamTranf=4, while row 3's delete
        // button targets ParamTF_ID=3.
        Assert.Contains("Navigate('/Finaneiro/CentroCusto/TransferenciaCCPage.aspx?ParamTranf=4', true", Lista.Post("Grid1", "Row$0$GridColumn9").Script());
        Assert.Contains("Navigate('/Finaneiro/Processos/Processo_Excluir_Transferencia.aspx?ParamTF_ID=3', true", Lista.Post("Grid1", "Row$3$GridColumn10").Script());
    }

    [Fact]
    public void Without_transfers_the_grid_shows_no_header()
    {
        Site.Restoring("TB_TRANSFERENCIA", () =>
        {
            // Removes every transfer with cost centre 1 as origin or destination.
            Site.Dao.Execute("DELETE FROM TB_TRANSFERENCIA WHERE TF_CC_ORIGEM = 1 OR TF_CC_DESTINO = 1");

            Browser Lista = Site.NewBrowser().Get("ListaTranferenciaCentroCustoPage.aspx");

            Assert.Empty(Lista.GridRows());
            // No sort link on the description column means no header row was rendered.
            Assert.DoesNotContain("Sort$TF_DESCRICAO", Lista.Html);
            Assert.Contains("Nenhum registro encontrado.", Lista.Html);
        });
    }
}
