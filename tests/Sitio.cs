// Starts the site with the README's start script on its own port, and drives it over HTTP as a
// browser would: cookies, GET, then postbacks with the form's fields and __EVENTTARGET.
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

/// <summary>
/// As the fixture of the sitio collection, this class is built once for all test classes in that
/// collection, so they share one site process until Dispose ends it.
/// </summary>
public sealed class Sitio : IDisposable
{
    public const string Base = "http://127.0.0.1:8095";
    readonly Process G_proceso;

    public Sitio()
    {
        string LX_raiz = AppContext.BaseDirectory;
        // Walks up from the folder of the test binaries until a folder holds start.sh.
        while (!File.Exists(Path.Combine(LX_raiz, "start.sh"))) { LX_raiz = Path.GetDirectoryName(LX_raiz.TrimEnd('/')); }
        ProcessStartInfo LX_ini = new ProcessStartInfo("bash", "start.sh 8095") { WorkingDirectory = LX_raiz, RedirectStandardOutput = true, RedirectStandardError = true };
        G_proceso = Process.Start(LX_ini);
        // Output and error are read asynchronously by handlers that do nothing, so the child's
        // pipes keep draining and its output is thrown away.
        G_proceso.OutputDataReceived += (s, e) => { };
        G_proceso.ErrorDataReceived += (s, e) => { };
        G_proceso.BeginOutputReadLine();
        G_proceso.BeginErrorReadLine();
        // Polls up to 180 times, one second apart (about three minutes), until the page answers
        // 200; errors while the site is still starting are swallowed.
        for (int i = 0; i < 180; i++)
        {
            try { if (new Navegador().Abre("/src/TRA_INISEL.aspx").Estado == HttpStatusCode.OK) { return; } }
            catch (Exception) { }
            Thread.Sleep(1000);
        }
        throw new Exception("the site did not start");
    }

    public void Dispose()
    {
        // Sends SIGTERM to the bash process, then waits at most 30 seconds for it to exit.
        Process.Start("kill", "-TERM " + G_proceso.Id).WaitForExit();
        G_proceso.WaitForExit(30000);
    }
}

[CollectionDefinition("sitio")]
public class SitioColeccion : ICollectionFixture<Sitio> { }

public class Navegador
{
    /// <summary>
    /// Shared by every Navegador; Interlocked keeps each Ingresa's counter value unique within the
    /// process, and the process id separates runs, giving names such as W3_ followed by the id.
    /// </summary>
    static int G_archivo;
    /// <summary>
    /// Redirects are not followed, so Recibe can expose Location as Destino; each Navegador keeps
    /// its own cookies, so one session lasts across its calls.
    /// </summary>
    readonly HttpClient G_http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(3) };
    public HttpStatusCode Estado;
    public string Destino, Html, Url;
    public string Texto { get { return WebUtility.HtmlDecode(Html); } }

    // Signs in through the stand-in as user 1 with a work file of its own (valores, "SG_x=v&...",
    // change or add session values), then opens the page.
    public static Navegador Ingresa(string pagina, string valores = "")
    {
        string LX_archi = "W" + Interlocked.Increment(ref G_archivo) + "_" + Environment.ProcessId;
        Dictionary<string, string> LX_ses = ("SG_nusr=1&SG_nomu=rramirez&SG_cses=A1B2C3&SG_user=Ramon&SG_nrec=1&SG_nmod=1&SG_ntra=1&SG_ntop=1&SG_nope=F107"
            + "&SG_archi=" + LX_archi + "&SG_nope1=F107&SG_archi1=" + LX_archi + "&SG_nomt=Venta&SG_nomo=Mostrador").Split('&').ToDictionary(x => x.Split('=')[0], x => x.Split('=')[1]);
        // The value is taken after the first '=', so it may contain '='; "SG_nrec=2" replaces the
        // default SG_nrec=1, and a new key is added.
        foreach (string v in valores.Split('&', StringSplitOptions.RemoveEmptyEntries)) { LX_ses[v.Split('=')[0]] = v.Substring(v.IndexOf('=') + 1); }
        // The sign-in page is expected to answer with a redirect to e_dest, which the next line
        // follows.
        Navegador LX_nav = new Navegador().Abre("/stubs/ingreso.aspx?" + string.Join("&", LX_ses.Select(x => x.Key + "=" + Uri.EscapeDataString(x.Value))) + "&e_dest=" + pagina);
        return LX_nav.Abre(LX_nav.Destino);
    }

    public Navegador Abre(string url)
    {
        // Relative URLs are resolved under /src/; Url is the address that later postbacks go to,
        // and it stays unchanged when a response redirects.
        Url = url.StartsWith("/") ? url : "/src/" + url;
        return Recibe(G_http.GetAsync(Sitio.Base + Url).Result);
    }

    // Posts the form as a browser would, with control as __EVENTTARGET; "name=value" sets a field,
    // a bare "name" takes it out (an unchecked box).
    public Navegador Envia(string control, params string[] campos)
    {
        Dictionary<string, string> LX_form = new Dictionary<string, string>();
        foreach (Match m in Regex.Matches(Html, "<input [^>]*>"))
        {
            // Attribute names are lowercased and values HTML-decoded; an input without a type
            // counts as text.
            Dictionary<string, string> a = Regex.Matches(m.Value, "([\\w-]+)=\"([^\"]*)\"").ToDictionary(x => x.Groups[1].Value.ToLower(), x => WebUtility.HtmlDecode(x.Groups[2].Value));
            string LX_tipo = a.GetValueOrDefault("type", "text");
            if (!a.ContainsKey("name") || LX_tipo == "submit" || LX_tipo == "image" || LX_tipo == "button") { continue; }
            if ((LX_tipo == "checkbox" || LX_tipo == "radio") && !a.ContainsKey("checked")) { continue; }
            // A checked checkbox without a value posts "on", as browsers do.
            LX_form[a["name"]] = a.GetValueOrDefault("value", LX_tipo == "checkbox" ? "on" : "");
        }
        foreach (Match m in Regex.Matches(Html, "<select name=\"([^\"]+)\"(.*?)</select>", RegexOptions.Singleline))
        {
            // Only an option written as selected="selected" followed by value counts, so a select
            // without one is left out of the post.
            Match s = Regex.Match(m.Groups[2].Value, "selected=\"selected\" value=\"([^\"]*)\"");
            if (s.Success) { LX_form[m.Groups[1].Value] = s.Groups[1].Value; }
        }
        LX_form["__EVENTTARGET"] = control;
        foreach (string c in campos)
        {
            // Fields given here override the scraped ones and __EVENTTARGET itself, and a bare
            // name removes the field.
            if (c.Contains('=')) { LX_form[c.Split('=')[0]] = c.Substring(c.IndexOf('=') + 1); }
            else { LX_form.Remove(c); }
        }
        return Recibe(G_http.PostAsync(Sitio.Base + Url, new FormUrlEncodedContent(LX_form)).Result);
    }

    Navegador Recibe(HttpResponseMessage r)
    {
        Estado = r.StatusCode;
        // Location is resolved against the current URL, so a relative redirect still becomes an
        // absolute path and query, such as /src/quarimex_tra_k_inisel.aspx.
        Destino = r.Headers.Location == null ? null : new Uri(new Uri(Sitio.Base + Url), r.Headers.Location).PathAndQuery;
        Html = r.Content.ReadAsStringAsync().Result;
        return this;
    }
}
