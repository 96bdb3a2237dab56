using System.Diagnostics;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Security.Tests;

/// <summary>Runs example/run for the tests and stops it at the end.</summary>
public sealed class Site : IDisposable
{
    public static readonly Uri Page = new("http://127.0.0.1:8080/Default.aspx");
    public readonly string Folder;
    private readonly Process run;
    private readonly StringBuilder log = new();

    public Site()
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "example", "run")))
            root = Path.GetDirectoryName(root) ?? throw new InvalidOperationException("example/run not found");
        Folder = Path.Combine(root, "example");
        var start = new ProcessStartInfo("bash", Path.Combine(Folder, "run"))
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        run = Process.Start(start)!;
        run.OutputDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        run.ErrorDataReceived += (_, e) => { lock (log) log.AppendLine(e.Data); };
        run.BeginOutputReadLine();
        run.BeginErrorReadLine();
        for (var deadline = DateTime.UtcNow.AddMinutes(5); ; Thread.Sleep(1000))
        {
            if (run.HasExited || DateTime.UtcNow > deadline)
            {
                Dispose();
                lock (log) throw new InvalidOperationException("example/run did not serve the page:\n" + log);
            }
            try
            {
                if (new Browser().Get().StatusCode == HttpStatusCode.OK)
                    return;
            }
            catch (AggregateException) { }
        }
    }

    public void Dispose()
    {
        if (!run.HasExited)
            run.Kill(entireProcessTree: true);
        run.WaitForExit();
    }
}

/// <summary>One visitor of the page: keeps cookies and posts the form back with its hidden fields.</summary>
public sealed class Browser
{
    public readonly CookieContainer Cookies = new();
    private readonly HttpClient client;
    public string Html { get; private set; } = "";

    public Browser() => client = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false });

    /// <summary>Whether the browser holds Forms authentication's cookie (Mono names it .MONOAUTH).</summary>
    public bool SignedIn => Cookies.GetCookies(Site.Page)[".MONOAUTH"] is { Value.Length: > 0 };

    public HttpResponseMessage Get() => Read(client.GetAsync(Site.Page).Result);

    /// <summary>Posts the form back as a browser does when one of its buttons or links is used.</summary>
    public HttpResponseMessage Post(params (string Name, string Value)[] fields)
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            form[WebUtility.HtmlDecode(input.Groups[1].Value)] = WebUtility.HtmlDecode(input.Groups[2].Value);
        foreach (var (name, value) in fields)
            form[name] = value;
        return Read(client.PostAsync(Site.Page, new FormUrlEncodedContent(form)).Result);
    }

    /// <summary>The name of a control's input, also where Mono puts it inside a template.</summary>
    public string Name(string control, string field) =>
        Regex.Match(Html, $"name=\"({control}\\$(?:[^\"]*\\$)?{field})\"").Groups[1].Value;

    /// <summary>Fills in a control's fields and clicks the submit button that shows the given text.</summary>
    public HttpResponseMessage Click(string button, params (string Control, string Field, string Value)[] fields)
    {
        var name = Regex.Match(Html, $"name=\"([^\"]*)\" value=\"{button}\"").Groups[1].Value;
        return Post(fields.Select(f => (Name(f.Control, f.Field), f.Value)).Append((name, button)).ToArray());
    }

    /// <summary>Follows a redirect for the page's text, and returns the first answer.</summary>
    private HttpResponseMessage Read(HttpResponseMessage response)
    {
        var last = response.StatusCode == HttpStatusCode.Found
            ? client.GetAsync(new Uri(Site.Page, response.Headers.Location!)).Result
            : response;
        Html = last.Content.ReadAsStringAsync().Result;
        return response;
    }
}
