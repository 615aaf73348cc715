using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Net.Configuration;
using System.Net.Mail;
using COMPONENTS.Data;

/// <summary>
/// Comprovante de contribuição enviado por e-mail ao membro (TB_MEMBRO).
/// </summary>
public static class EmailComprovanteContribuicaoSendEmail
{
    /// <summary>
    /// Envia o comprovante ao e-mail do membro; sem membro ou sem e-mail nada é enviado e devolve falso.
    /// </summary>
    public static bool Send(string Categoria, string Data, string IdMembro, string Valor, string FormaPagamento, string Assunto)
    {
        DataAccessObject Dao = Database();
        return SendReceipt(Dao.Query("SELECT [nome], [email] FROM [TB_MEMBRO] WHERE [id_membro] = " + Dao.ToSql(IdMembro, FieldType.Int64)), Categoria, Data, Valor, FormaPagamento, Assunto);
    }

    internal static DataAccessObject Database()
    {
        return new DataAccessObject(ConfigurationManager.ConnectionStrings["bririvik_castelo"].ConnectionString);
    }

    /// <summary>
    /// Envia o comprovante ao destinatário (nome, e-mail) da primeira linha, pelo mailSettings do web.config.
    /// </summary>
    internal static bool SendReceipt(DataTable Destinatario, string Categoria, string Data, string Valor, string FormaPagamento, string Assunto)
    {
        if (Destinatario.Rows.Count == 0 || string.IsNullOrWhiteSpace(Convert.ToString(Destinatario.Rows[0][1]))) return false;
        DateTime Date;
        if (DateTime.TryParse(Data, CultureInfo.CurrentCulture, DateTimeStyles.None, out Date)) Data = Date.ToString("dd/MM/yyyy");
        using (MailMessage Message = new MailMessage())
        {
            Message.To.Add(new MailAddress(Convert.ToString(Destinatario.Rows[0][1]), Convert.ToString(Destinatario.Rows[0][0])));
            Message.Subject = Assunto;
            Message.Body = "Olá, " + Destinatario.Rows[0][0] + ".\n\n"
                + "Recebemos a sua contribuição. Obrigado!\n\n"
                + "Categoria: " + Categoria + "\n"
                + "Data: " + Data + "\n"
                + "Valor: R$ " + PROJETO.Mask.ApplyMask(Valor, "99999999,99", "NUMBER") + "\n"
                + "Forma de pagamento: " + FormaPagamento + "\n";
            // O SmtpClient do Mono não lê deliveryMethod do web.config: a seção é aplicada aqui.
            SmtpSection Settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            Message.From = new MailAddress(Settings.From);
            new SmtpClient { DeliveryMethod = Settings.DeliveryMethod, PickupDirectoryLocation = Settings.SpecifiedPickupDirectory.PickupDirectoryLocation }.Send(Message);
        }
        return true;
    }
}

/// <summary>
/// Comprovante de contribuição enviado por e-mail ao correntista (TB_CORRENTISTA).
/// </summary>
public static class EmailComprovanteCorrentistaSendEmail
{
    public static bool Send(string Categoria, string Data, string IdCorrentista, string Valor, string FormaPagamento, string Assunto)
    {
        DataAccessObject Dao = EmailComprovanteContribuicaoSendEmail.Database();
        return EmailComprovanteContribuicaoSendEmail.SendReceipt(Dao.Query("SELECT [COR_NOME], [COR_EMAIL] FROM [TB_CORRENTISTA] WHERE [COR_ID] = " + Dao.ToSql(IdCorrentista, FieldType.Int64)), Categoria, Data, Valor, FormaPagamento, Assunto);
    }
}
