/*
 * Starts the site once for the test collection by running start.sh on a free loopback port and
 * waits until the painel answers. Browser plays one user against it with its own cookies. Tests
 * read and change the same database through Dao, undo changes with Restoring, and see mail as .eml
 * files in the pickup folder web.config names. Since all tests share one server and database, the
 * assembly runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using COMPONENTS.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The site as `bash start.sh` serves it, on a free port, over a database rebuilt from the sample data.
/// </summary>
public sealed class Site : IDisposable
{
    public static readonly string Root = FindRoot();
    public readonly string Host;
    public readonly string BaseUrl;
    public readonly DataAccessObject Dao = new DataAccessObject("Data Source=" + Path.Combine(Root, "src/App_Data/castelo.db"));
    public readonly string MailFolder;
    private readonly Process Server;

    public Site()
    {
        // Deleting the database first keeps rows from an earlier run out.
        File.Delete(Path.Combine(Root, "src/App_Data/castelo.db"));
        // web.config must name exactly one pickup directory, or Single throws.
        MailFolder = XDocument.Load(Path.Combine(Root, "src/web.config")).Descendants("specifiedPickupDirectory").Single().Attribute("pickupDirectoryLocation").Value;
        // Port 0 lets the system choose a free port, which is read and released for start.sh to
        // bind.
        TcpListener Listener = new TcpListener(IPAddress.Loopback, 0);
        Listener.Start();
        int Port = ((IPEndPoint)Listener.LocalEndpoint).Port;
        Listener.Stop();
        Host = "http://127.0.0.1:" + Port;
        BaseUrl = Host + "/Finaneiro/CentroCusto/";
        ProcessStartInfo Start = new ProcessStartInfo("bash", "start.sh") { WorkingDirectory = Root, UseShellExecute = false };
        Start.EnvironmentVariables["PORT"] = Port.ToString();
        Server = Process.Start(Start);
        // Retries each second for up to five minutes: request errors are swallowed only before the
        // limit and propagate after it, and an exited server fails without waiting.
        for (DateTime Limit = DateTime.Now.AddMinutes(5); ; Thread.Sleep(1000))
        {
            try
            {
                if (new Browser(this).Get("PainelCentroCusto.aspx").Status == 200) break;
            }
            catch (Exception) when (DateTime.Now < Limit) { }
            if (Server.HasExited || DateTime.Now > Limit) throw new Exception("start.sh não serviu o site.");
        }
    }

    public Browser NewBrowser()
    {
        return new Browser(this);
    }

    public string[] Mails()
    {
        return Directory.Exists(MailFolder) ? Directory.GetFiles(MailFolder, "*.eml") : new string[0];
    }

    /// <summary>
    /// Runs the action and puts the table's rows back as they were.
    /// </summary>
    public void Restoring(string Table, Action Action)
    {
        // Snapshot of all rows; the finally block restores it even when Action throws.
        DataTable Saved = Dao.Query("SELECT * FROM [" + Table + "]");
        try
        {
            Action();
        }
        finally
        {
            // Rows are reinserted positionally in SELECT * column order, each value written by
            // Dao.Literal.
            Dao.Execute("DELETE FROM [" + Table + "]");
            foreach (DataRow Row in Saved.Rows)
                Dao.Execute("INSERT INTO [" + Table + "] VALUES (" + string.Join(", ", Row.ItemArray.Select(Dao.Literal)) + ")");
        }
    }

    public void Dispose()
    {
        // Sends SIGTERM to the started process, then waits up to 20 seconds for it to exit.
        Process.Start("kill", "-TERM " + Server.Id).WaitForExit();
        Server.WaitForExit(20000);
    }

    private static string FindRoot()
    {
        // Walks up parent folders until one holds start.sh; trimming the trailing slash makes
        // GetDirectoryName move up a level instead of only dropping the slash.
        string Folder = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(Folder, "start.sh"))) Folder = Path.GetDirectoryName(Folder.TrimEnd('/'));
        return Folder;
    }
}

/// <summary>
/// Every class marked [Collection("Site")] gets the same Site, created once and disposed after the
/// last of them.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>
/// A user's browser: keeps the session cookie, sends a Referer, and posts the last page's form back.
/// </summary>
public sealed class Browser
{
    private readonly Site Site;
    private readonly HttpClient Client;
    public string Url;
    public string Html;
    public int Status;
    public string Location;

    public Browser(Site Site)
    {
        this.Site = Site;
        // Each Browser keeps its own cookies, so each is a separate session; redirects are not
        // followed, so Status and Location show the 302.
        Client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
        Client.DefaultRequestHeaders.ExpectContinue = false;
    }

    /// <summary>
    /// Opens a page of the cost centre's folder, or a path from the site's root ("/…", as a redirect names it).
    /// </summary>
    public Browser Get(string Page, bool Referer = true)
    {
        Url = (Page.StartsWith("/") ? Site.Host : Site.BaseUrl) + Page;
        HttpRequestMessage Request = new HttpRequestMessage(HttpMethod.Get, Url);
        // Pages that see no Referer redirect to the painel, so one from the painel is sent unless
        // the caller turns it off.
        if (Referer) Request.Headers.Referrer = new Uri(Site.BaseUrl + "PainelCentroCusto.aspx");
        return Send(Request);
    }

    /// <summary>
    /// Posts the form as the browser would after __doPostBack(Target, Argument), with the given fields changed.
    /// </summary>
    public Browser Post(string Target, string Argument, params string[] Fields)
    {
        // Starts from the current page's fields, so Post needs a prior Get or Post whose Html
        // holds the form.
        Dictionary<string, string> Form = FormFields();
        Form["__EVENTTARGET"] = Target;
        Form["__EVENTARGUMENT"] = Argument;
        // Each field splits at its first =, so a value may contain =; it overrides or adds a
        // field.
        foreach (string Field in Fields) Form[Field.Substring(0, Field.IndexOf('='))] = Field.Substring(Field.IndexOf('=') + 1);
        HttpRequestMessage Request = new HttpRequestMessage(HttpMethod.Post, Url) { Content = new FormUrlEncodedContent(Form) };
        Request.Headers.Referrer = new Uri(Url);
        return Send(Request);
    }

    /// <summary>
    /// The texts of the grid's data rows, cell by cell (rows with links to row commands).
    /// </summary>
    public List<string[]> GridRows()
    {
        // Only rows containing Row$ are kept, which drops header and pager rows; tags are stripped
        // and entities decoded, so a link cell gives its text, such as Editar.
        return Regex.Matches(Html, "<tr>(.*?)</tr>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value)
            .Where(r => r.Contains("Row$"))
            .Select(r => Regex.Matches(r, "<td>(.*?)</td>", RegexOptions.Singleline).Cast<Match>().Select(c => HttpUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]+>", ""))).ToArray())
            .ToList();
    }

    public string Text(string Id)
    {
        Match Found = Regex.Match(Html, "<span id=\"" + Id + "\"[^>]*>(.*?)</span>", RegexOptions.Singleline);
        return Found.Success ? HttpUtility.HtmlDecode(Found.Groups[1].Value) : null;
    }

    public string Script()
    {
        // Matches blocks opened exactly as RadAjaxPanel writes them, with a newline after the tag,
        // and joins their bodies.
        return string.Join("\n", Regex.Matches(Html, "<script type=\"text/javascript\">\n(.*?)</script>", RegexOptions.Singleline).Cast<Match>().Select(m => m.Groups[1].Value));
    }

    private Browser Send(HttpRequestMessage Request)
    {
        HttpResponseMessage Response = Client.SendAsync(Request).Result;
        Status = (int)Response.StatusCode;
        Location = Response.Headers.Location == null ? null : Response.Headers.Location.OriginalString;
        Html = Response.Content.ReadAsStringAsync().Result;
        // A 500 fails the test with the error page's text, tags replaced by spaces.
        if (Status == 500) throw new Exception("Erro no servidor: " + HttpUtility.HtmlDecode(Regex.Replace(Html, "<[^>]+>", " ")));
        return this;
    }

    private Dictionary<string, string> FormFields()
    {
        Dictionary<string, string> Form = new Dictionary<string, string>();
        foreach (Match Input in Regex.Matches(Html, "<input([^>]*)>"))
        {
            Dictionary<string, string> Attributes = Regex.Matches(Input.Groups[1].Value, "(\\w+)=\"([^\"]*)\"").Cast<Match>().ToDictionary(a => a.Groups[1].Value, a => HttpUtility.HtmlDecode(a.Groups[2].Value));
            string Type = Attributes.ContainsKey("type") ? Attributes["type"] : "text";
            // As a browser does: unnamed inputs and submit buttons are skipped, so a button is
            // sent only when given in Fields, an unchecked checkbox sends nothing, and a checked
            // one without a value sends on.
            if (!Attributes.ContainsKey("name") || Type == "submit" || (Type == "checkbox" && !Attributes.ContainsKey("checked"))) continue;
            Form[Attributes["name"]] = Attributes.ContainsKey("value") ? Attributes["value"] : "on";
        }
        foreach (Match Select in Regex.Matches(Html, "<select[^>]* name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // Without a selected option the value is empty, like the combo's leading empty option.
            Match Selected = Regex.Match(Select.Groups[2].Value, "<option value=\"([^\"]*)\" selected");
            Form[Select.Groups[1].Value] = Selected.Success ? HttpUtility.HtmlDecode(Selected.Groups[1].Value) : "";
        }
        return Form;
    }
}
