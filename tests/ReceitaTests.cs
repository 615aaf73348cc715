/*
 * Exercises the income form end to end: saving income from a member or a correntista, a failing
 * validation, editing through ParamIdLanc, and the grid's filters and row buttons. Each saving
 * test runs inside Site.Restoring so TB_LANCAMENTO returns to the sample rows, reads the stored
 * entry as the highest LANC_ID, and catches the receipt through Receipts, which compares the
 * pickup folder's .eml files before and after the post.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[Collection("Site")]
public class ReceitaTests
{
    private readonly Site Site;

    public ReceitaTests(Site Site)
    {
        this.Site = Site;
    }

    private static string Today
    {
        get { return DateTime.Today.ToString("dd/MM/yyyy"); }
    }

    /// <summary>
    /// The receipts written while the action ran: To, Subject and the body, decoded.
    /// </summary>
    private string[][] Receipts(Action Action)
    {
        // Files already in the pickup folder are remembered, so only mail written during Action is
        // read even when earlier tests left mail behind.
        string[] Before = Site.Mails();
        Action();
        // Multiline $ matches only before \n, so the header's trailing \r is matched outside the
        // capture; the body is the segment after the first blank line, read as base64 UTF-8.
        return Site.Mails().Except(Before).Select(File.ReadAllText).Select(Mail => new[]
        {
            Decode(Regex.Match(Mail, "^To: (.*)\r$", RegexOptions.Multiline).Groups[1].Value),
            Decode(Regex.Match(Mail, "^Subject: (.*)\r$", RegexOptions.Multiline).Groups[1].Value),
            Encoding.UTF8.GetString(Convert.FromBase64String(Regex.Split(Mail, "\r\n\r\n")[1]))
        }).ToArray();
    }

    private static string Decode(string Header)
    {
        // Each =?utf-8?Q?...?= word is turned into bytes, an =XX pair giving the byte 0xXX and any
        // other character its own UTF-8 bytes, then decoded as UTF-8; =C3=A7 becomes ç.
        return Regex.Replace(Header, "=\\?utf-8\\?Q\\?(.*?)\\?=", Word => Encoding.UTF8.GetString(Regex.Matches(Word.Groups[1].Value, "=([0-9A-F]{2})|.").Cast<Match>()
            .SelectMany(c => c.Groups[1].Success ? new[] { Convert.ToByte(c.Groups[1].Value, 16) } : Encoding.UTF8.GetBytes(c.Value)).ToArray()));
    }

    [Fact]
    public void New_receita_with_a_member_is_saved_mailed_to_the_member_and_listed_first()
    {
        Site.Restoring("TB_LANCAMENTO", () =>
        {
            Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx");
            Assert.Equal("Lançamento  - Referente ao mês: Novembro/2026", Form.Text("Label1"));
            Assert.Contains("value=\"11\" readonly=\"ReadOnly\" name=\"TXTMes\"", Form.Html);
            Assert.Contains("value=\"" + Today + "\" name=\"DPData$dateInput\"", Form.Html);
            // GC_ID as event target stands for the group combo's autopostback, after which the
            // category combo lists group 1's categories.
            Form.Post("GC_ID", "", "GC_ID=1");
            Assert.Contains("<option value=\"2\">Oferta Volunt&#225;ria</option>", Form.Html);
            // Only ComboBox1's markup, from its name to the first </select>, is searched, so
            // Retiro elsewhere on the page does not count.
            Assert.DoesNotContain("Retiro", Form.Html.Substring(Form.Html.IndexOf("name=\"ComboBox1\"")).Split(new[] { "</select>" }, 2, StringSplitOptions.None)[0]);

            // ComboBox5=2 picks member 2, whose address receives the receipt.
            string[][] Mails = Receipts(() => Form.Post("", "", "ComboBox1=2", "CT_ID=2", "ComboBox4=PIX", "RadTextBox2=321,09", "RadTextBox1=Oferta do teste", "ComboBox5=2", "Salvar=Salvar"));

            Assert.StartsWith("/Finaneiro/CentroCusto/LancamentoReceitaCCPage.aspx?ParamIdLanc=&ParamCategoria=0", Form.Location);
            DataRow Row = Site.Dao.Query("SELECT * FROM TB_LANCAMENTO ORDER BY LANC_ID DESC LIMIT 1").Rows[0];
            // The database returns whole numbers as long, hence 1L; the expected values line up
            // with the column names that follow.
            Assert.Equal(new object[] { "Oferta do teste", "Receita", 1L, 11L, 2026L, 1L, 2L, "Oferta Voluntária", 2L, "PIX", 321.09m, 2L, DateTime.Today, DateTime.Today },
                new[] { "LANC_DESCRICAO", "LANC_TIPO", "CC_ID", "mesReferencia", "anoReferencia", "GC_ID", "CAT_ID", "CAT_NOME", "CT_ID", "forma_pagamento", "LANC_VALOR", "id_membro", "LANC_DATA", "DataRecebido" }.Select(c => Row[c]));
            // The insertion timestamp is taken on the server during the post, so it only has to
            // fall within the last two minutes.
            Assert.InRange((DateTime)Row["LANC_DATA_HORA_INCLUSAO"], DateTime.Now.AddMinutes(-2), DateTime.Now);
            string[] Mail = Assert.Single(Mails);
            Assert.Equal("\"Maria Souza\" <maria@exemplo.org>", Mail[0]);
            Assert.Equal("Contribuição", Mail[1]);
            Assert.Contains("Categoria: Oferta Voluntária\nData: " + Today + "\nValor: R$ 321,09\nForma de pagamento: PIX", Mail[2]);

            // Location starts with /, so Get resolves it from the host; the saved entry is the
            // grid's first row.
            Assert.Equal(new[] { "Maria Souza", "Oferta Voluntária", Today, "321,09", "PIX" }, Form.Get(Form.Location).GridRows()[0].Take(5));
        });
    }

    [Fact]
    public void Receita_from_a_correntista_is_mailed_to_the_correntista()
    {
        Site.Restoring("TB_LANCAMENTO", () =>
        {
            Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx");
            // Ticking RadCheckBox2 with its own postback hides Label26 and shows Label10.
            Form.Post("RadCheckBox2", "", "RadCheckBox2=on");
            Assert.Matches("id=\"Label26\" style=\"display:none;\"", Form.Html);
            Assert.Matches("id=\"Label10\" style=\"display:block;\"", Form.Html);
            Form.Post("GC_ID", "", "GC_ID=2");

            string[][] Mails = Receipts(() => Form.Post("", "", "ComboBox1=3", "CT_ID=1", "ComboBox4=Dinheiro", "RadTextBox2=10", "CBCorrentista=1", "Salvar=Salvar"));

            Assert.Equal("\"Mercado Bom Preço\" <compras@bompreco.example>", Assert.Single(Mails)[0]);
            DataRow Row = Site.Dao.Query("SELECT * FROM TB_LANCAMENTO ORDER BY LANC_ID DESC LIMIT 1").Rows[0];
            // tipo_ofertante true with a null id_membro records correntista 1 as the source
            // instead of a member.
            Assert.Equal(new object[] { 1L, true, DBNull.Value, 10m }, new[] { "COR_ID", "tipo_ofertante", "id_membro", "LANC_VALOR" }.Select(c => Row[c]));
        });
    }

    [Fact]
    public void Saving_carries_the_forms_parameters_on_to_the_next_form()
    {
        Site.Restoring("TB_LANCAMENTO", () =>
        {
            // ParamDesc is URL-encoded: %20 is a space, %26 an ampersand and %23 a hash, giving
            // "Oferta & culto #2".
            Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx?ParamDesc=Oferta%20%26%20culto%20%232&ParamGrupo=1");

            Form.Post("", "", "ComboBox1=2", "CT_ID=2", "ComboBox4=PIX", "RadTextBox2=5", "ComboBox5=2", "Salvar=Salvar");

            // The parameters go on still encoded, and the next form shows the description
            // HTML-encoded with &amp;.
            Assert.Contains("&ParamDesc=Oferta%20%26%20culto%20%232&ParamGrupo=1&", Form.Location);
            Assert.Contains("value=\"Oferta &amp; culto #2\" name=\"RadTextBox1\"", Form.Get(Form.Location).Html);
        });
    }

    [Fact]
    public void Empty_valor_saves_nothing_and_answers_with_the_error_and_the_alert()
    {
        // Nothing gets saved, so counting rows before and after takes the place of a Restoring
        // block.
        long Count = (long)Site.Dao.Scalar("SELECT COUNT(*) FROM TB_LANCAMENTO");
        Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx");

        Form.Post("", "", "GC_ID=1", "ComboBox1=1", "CT_ID=1", "ComboBox4=PIX", "RadTextBox2=", "Salvar=Salvar");

        Assert.Equal(200, Form.Status);
        Assert.Equal(Count, (long)Site.Dao.Scalar("SELECT COUNT(*) FROM TB_LANCAMENTO"));
        Assert.Equal("O campo Valor é obrigatório.", Form.Text("labError"));
        Assert.Contains("alert(\"Verifique os campos obrigatórios *\");", Form.Script());
    }

    [Fact]
    public void Category_outside_the_picked_group_is_saved_without_a_category_name()
    {
        Site.Restoring("TB_LANCAMENTO", () =>
        {
            Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx");

            // Category 2 belongs to group 1 (the first test lists it there), so with GC_ID=2 the
            // row keeps CAT_ID but gets no CAT_NOME.
            Form.Post("", "", "GC_ID=2", "ComboBox1=2", "CT_ID=1", "ComboBox4=PIX", "RadTextBox2=15", "ComboBox5=3", "Salvar=Salvar");

            Assert.True(Form.Status == 302, Form.Status + " " + Form.Text("labError"));
            DataRow Row = Site.Dao.Query("SELECT * FROM TB_LANCAMENTO ORDER BY LANC_ID DESC LIMIT 1").Rows[0];
            Assert.Equal(new object[] { 2L, 2L, DBNull.Value, 15m }, new[] { "GC_ID", "CAT_ID", "CAT_NOME", "LANC_VALOR" }.Select(c => Row[c]));
        });
    }

    [Fact]
    public void Edit_through_ParamIdLanc_changes_that_row_only_and_mails_the_update()
    {
        Site.Restoring("TB_LANCAMENTO", () =>
        {
            Assert.Contains("<input type=\"text\" name=\"RadTextBox1\"", Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx?ParamIdLanc=15").Html);
            // Every other row is taken before the edit and compared after it as pipe-joined
            // values, so any change to another entry fails the test.
            DataTable Before = Site.Dao.Query("SELECT * FROM TB_LANCAMENTO WHERE LANC_ID <> 2");
            Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx?ParamIdLanc=2");
            Assert.Contains("value=\"Oferta do culto jovem\" name=\"RadTextBox1\"", Form.Html);
            Assert.Contains("value=\"250,50\" name=\"RadTextBox2\"", Form.Html);

            string[][] Mails = Receipts(() => Form.Post("", "", "RadTextBox2=260,00", "Salvar=Salvar"));

            Assert.Equal(260m, Site.Dao.Scalar("SELECT LANC_VALOR FROM TB_LANCAMENTO WHERE LANC_ID = 2"));
            Assert.Equal(Before.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)), Site.Dao.Query("SELECT * FROM TB_LANCAMENTO WHERE LANC_ID <> 2").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));
            Assert.Equal(new[] { "\"Maria Souza\" <maria@exemplo.org>", "Contribuição - Atualização" }, Assert.Single(Mails).Take(2));
        });
    }

    [Fact]
    public void Grid_lists_the_months_income_newest_first_filters_by_text_date_and_number_and_reopens_a_row()
    {
        Browser Form = Site.NewBrowser().Get("LancamentoReceitaCCPage.aspx");
        Assert.Equal(6, Form.GridRows().Count);
        Assert.Equal(new[] { "Maria Souza", "Cantina", "18/11/2026", "20,00", "Dinheiro" }, Form.GridRows()[0].Take(5));

        // Filter$column with the filter text and function fields is the grid's filter postback;
        // Contains "Jo" keeps João Silva's two rows.
        Form.Post("Grid1", "Filter$GridColumn1", "Grid1$flt$GridColumn1=Jo", "Grid1$fltfn$GridColumn1=Contains");

        Assert.Equal(new[] { "99,50", "1.000,00" }, Form.GridRows().Select(r => r[3]));
        Assert.All(Form.GridRows(), r => Assert.Equal("João Silva", r[0]));
        Form.Post("Grid1", "Filter$GridColumn3", "Grid1$flt$GridColumn3=10/11/2026", "Grid1$fltfn$GridColumn3=GreaterThan");
        Assert.Equal(new[] { "14/11/2026" }, Form.GridRows().Select(r => r[2]));
        // NoFilter clears the date filter before the value filter is set.
        Form.Post("Grid1", "Filter$GridColumn3", "Grid1$fltfn$GridColumn3=NoFilter");
        Form.Post("Grid1", "Filter$GridColumn4", "Grid1$flt$GridColumn4=99,50", "Grid1$fltfn$GridColumn4=EqualTo");
        Assert.Equal(new[] { "99,50" }, Form.GridRows().Select(r => r[3]));
        // Row$0$GridColumn6 is the first remaining row's edit button, which redirects to the form
        // with that row's ParamIdLanc.
        Form.Post("Grid1", "Row$0$GridColumn6");
        Assert.True(Form.Status == 302, Form.Status + " " + Form.Text("labError") + " " + Form.Html);
        Assert.StartsWith("/Finaneiro/CentroCusto/LancamentoReceitaCCPage.aspx?ParamIdLanc=9&", Form.Location);
        Assert.Contains("Navigate('/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID=9', true", Form.Post("Grid1", "Row$0$GridColumn7").Script());
    }
}
