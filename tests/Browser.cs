using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A browser of the started site (test.sh gives its address and folder): keeps cookies, gets pages,
/// and posts a page's form back with its hidden fields, its fields' values and the clicked button.
/// </summary>
public class Browser
{
    static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
    static readonly string Dir = Environment.GetEnvironmentVariable("SITE_DIR") ?? "../site";
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Url) };
    public Browser() => http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36");
    string page;

    public string Html { get; private set; }
    public string ContentType { get; private set; }

    public string Get(string path)
    {
        page = path;
        var response = http.GetAsync(path).Result;
        ContentType = response.Content.Headers.ContentType?.MediaType;
        return Html = response.Content.ReadAsStringAsync().Result;
    }

    /// <summary>Posts the form as a browser does: fields with their values, then those given, then the button.</summary>
    public string Post(string button, params string[] nameValues)
    {
        var form = new Dictionary<string, string>();
        string formHtml = Regex.Match(Html, "<form.*?</form>", RegexOptions.Singleline).Value;
        foreach (Match m in Regex.Matches(formHtml, "<input [^>]*>"))
        {
            string type = Attr(m.Value, "type"), name = Attr(m.Value, "name");
            if (name == null || m.Value.Contains("disabled=") || type == "submit" || type == "image"
                || ((type == "radio" || type == "checkbox") && !m.Value.Contains("checked")))
                continue;
            form[name] = Attr(m.Value, "value") ?? "";
        }
        foreach (Match m in Regex.Matches(formHtml, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (Match m in Regex.Matches(formHtml, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>").Select(o => o.Value).ToList();
            string chosen = options.FirstOrDefault(o => o.Contains("selected")) ?? options.FirstOrDefault();
            if (chosen != null)
                form[m.Groups[1].Value] = Attr(chosen, "value");
        }
        for (int i = 0; i < nameValues.Length; i += 2)
            form[nameValues[i]] = nameValues[i + 1];
        if (button != null)
            form[button] = "x";
        string action = WebUtility.HtmlDecode(Regex.Match(formHtml, "action=\"([^\"]*)\"").Groups[1].Value);
        var target = new Uri(new Uri(http.BaseAddress, page), action);
        return Html = http.PostAsync(target, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
    }

    /// <summary>Clicks the first postback link (a LinkButton) that follows the given text, as its script does.</summary>
    public string ClickAfter(string text, string linkText)
    {
        string rest = Html.Substring(Html.IndexOf(text));
        Match link = Regex.Match(rest, @"__doPostBack\((?:&#39;|&quot;|')([^&'""]+)[^>]*>" + linkText);
        Assert.True(link.Success, linkText + " after " + text);
        return Post(null, "__EVENTTARGET", link.Groups[1].Value, "__EVENTARGUMENT", "");
    }

    /// <summary>Logs in through the member login page as a new approved member of the given type.</summary>
    public string LoginAsNewMember(string memberType = "普通会员")
    {
        string name = NewName();
        Sql($"insert into tblUser (UserName, Psw, 会员类型, 积分, 积分率, KIND, isApply) values ('{name}', 'pw', '{memberType}', 0, 0.1, '0', 1)");
        Get("person/uLogin.aspx");
        Post("Button1", "tname", name, "tpass", "pw");
        return name;
    }

    /// <summary>A user name that no other test uses.</summary>
    public static string NewName() => "u" + Guid.NewGuid().ToString("N").Substring(0, 8);

    static string Attr(string tag, string name)
    {
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>Runs SQL on the site's database (person, or db_Raturn) and answers its rows, one a line, columns split by '|'.</summary>
    public static string Sql(string sql, string db = "person")
    {
        var start = new ProcessStartInfo("sqlite3") { RedirectStandardOutput = true, RedirectStandardError = true };
        foreach (string arg in new[] { "-cmd", ".timeout 10000", Path.Combine(Dir, "App_Data", db + ".db"), sql })
            start.ArgumentList.Add(arg);
        using var process = Process.Start(start);
        string output = process.StandardOutput.ReadToEnd();
        string error = process.StandardError.ReadToEnd();
        process.WaitForExit();
        Assert.True(error == "", error);
        return output.Trim();
    }
}
