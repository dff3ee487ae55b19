/*
 * End-to-end tests of a web form page. The Site fixture runs start.sh once for the test class,
 * polls until the page answers, and kills the script's whole process tree afterwards. Each test
 * fetches the page and imitates a button click by posting back the hidden fields, the log text and
 * the button name. It then pulls the log textarea and the list box options out of the returned
 * HTML with regular expressions and compares them with expected strings.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

/// <summary>Starts the site through start.sh on ports of its own and stops its whole process tree after.</summary>
public sealed class Site : IDisposable
{
    /// <summary>
    /// Port 18080 here must match the PORT value passed to start.sh below.
    /// </summary>
    public const string Page = "http://127.0.0.1:18080/WebFormTestAfRektangel.aspx";
    public readonly HttpClient Client = new HttpClient();
    readonly Process _process;

    public Site()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "start.sh"))) root = Path.GetDirectoryName(root);
        var start = new ProcessStartInfo("bash", Path.Combine(root, "start.sh"));
        start.Environment["PORT"] = "18080";
        start.Environment["FASTCGI_PORT"] = "19000";
        _process = Process.Start(start);
        // Polls every 500 ms for up to three minutes, failing at once if the script has exited.
        for (var deadline = DateTime.Now.AddMinutes(3); DateTime.Now < deadline; Thread.Sleep(500))
        {
            Assert.False(_process.HasExited, "start.sh stopped");
            // Connection failures surface through Result as AggregateException and are treated as
            // not ready yet.
            try { if (Client.GetAsync(Page).Result.IsSuccessStatusCode) return; } catch (AggregateException) { }
        }
        throw new TimeoutException("the page did not answer");
    }

    /// <summary>
    /// Killing the whole tree also stops processes the script started, not only bash.
    /// </summary>
    public void Dispose() => _process.Kill(entireProcessTree: true);
}

public class PageTests : IClassFixture<Site>
{
    readonly Site _site;
    /// <summary>
    /// xUnit creates one Site and shares it across every test in this class.
    /// </summary>
    public PageTests(Site site) => _site = site;

    string Open() => _site.Client.GetStringAsync(Site.Page).Result;

    /// <summary>Posts the form back as a browser does when the button is clicked.</summary>
    string Click(string page, string button)
    {
        // The pattern expects the attributes in the order type, name, id, value; values are
        // HTML-decoded because FormUrlEncodedContent encodes them again.
        var fields = Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
            .Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)))
            .Append(new KeyValuePair<string, string>("TbxLog", Log(page)))
            .Append(new KeyValuePair<string, string>(button, button));
        var response = _site.Client.PostAsync(Site.Page, new FormUrlEncodedContent(fields)).Result;
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    static string Log(string page) =>
        WebUtility.HtmlDecode(Regex.Match(page, "<textarea[^>]*id=\"TbxLog\">\r?\n?(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value);

    static string[] ListBox(string page) =>
        Regex.Matches(page, "<option value=\"[^\"]*\">([^<]*)</option>").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();

    [Fact]
    public void OpenThePage()
    {
        var page = Open();
        foreach (var button in new[] { "BtnBasisTestRektangel", "BtnRektKartTest", "BtnTestSort" })
            Assert.Contains($"type=\"submit\" name=\"{button}\"", page);
        Assert.Contains("id=\"TbxLog\"", page);
        Assert.Contains("<select name=\"ListBox1\"", page);
    }

    [Fact]
    public void BasicRectangleTest()
    {
        // The log is split on Environment.NewLine with blank lines dropped.
        var lines = Log(Click(Open(), "BtnBasisTestRektangel")).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(new[]
        {
            "Bredde:10.00 Længde:20.00", "Areal():200", "Areal:200", "Bredde:30 Længde:40",
            "2: Bredde:10.2 Længde:20.2", "3: Bredde:10.3 Længde:20.3", "3ret: Bredde:30 Længde:40",
        }, lines);
    }

    [Fact]
    public void RegisterTest()
    {
        var page = Click(Open(), "BtnRektKartTest");
        Assert.Equal("total areal3400", Log(page));
        Assert.Equal(new[] { "Bredde:40 Længde:40", "Bredde:20 Længde:20" }, ListBox(page));
    }

    [Fact]
    public void SortTest()
    {
        var sorted = new[] { "Bredde:10 Længde:20 areal200", "Bredde:20 Længde:20 areal400", "Bredde:30 Længde:40 areal1200", "Bredde:40 Længde:40 areal1600" };
        var page = Click(Open(), "BtnTestSort");
        Assert.Equal(sorted, ListBox(page));
        // Clicking again on the returned page is expected to append the same four items, so the
        // list keeps its earlier entries across postbacks.
        Assert.Equal(sorted.Concat(sorted), ListBox(Click(page, "BtnTestSort")));
    }
}
