/*
 * xUnit tests that open the catalog page through Navegador on the site that the shared sitio
 * fixture starts, and check its listing against the seeded items of catalog 1, twelve keys from
 * 1001 to 1012. Claves reads the page's option values in order and Pagina reads its page caption,
 * so each test compares the shown keys and page numbers after a GET or a postback. The
 * expectations assume five rows a page, so twelve items give three pages, the last holding 1011
 * and 1012.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[Collection("sitio")]
public class CatalogoTests
{
    const string Cat = "TRA_CATALOG.aspx?e_ncat=1&e_napl=txtcbar";

    static string Claves(Navegador n) { return string.Join(",", Regex.Matches(n.Html, "<option value=\"([^\"]*)\"").Select(m => m.Groups[1].Value)); }
    static string Pagina(Navegador n) { return Regex.Match(n.Html, "Pagina \\d+ de \\d+").Value; }

    [Fact]
    public void C1_Open_shows_title_first_page_and_writes_back_to_the_opener()
    {
        Navegador n = new Navegador().Abre(Cat);
        Assert.Contains("Catalogo .- Articulos", n.Html);
        Assert.Equal("1001,1002,1003,1004,1005", Claves(n));
        Assert.Equal("Pagina 1 de 3", Pagina(n));
        Assert.Contains("window.opener.form1[\"txtcbar\"].value=e_val;", n.Html);
        Assert.Contains("ondblclick=\"fn_cata(document.getElementById(&#39;liscata&#39;).value)\"", n.Html);
        // The view state is base64, so it is decoded as UTF-8 text, and the literal in the next
        // assertion is looked for in both the HTML and the decoded state.
        string LX_estado = System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(Regex.Match(n.Html, "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value));
        Assert.DoesNotContain("YOUR_SP_KEY", n.Html + LX_estado);
    }

    [Fact]
    public void C2_Search_narrows_and_goes_back_to_page_1()
    {
        Navegador n = new Navegador().Abre(Cat).Envia("", "imbadel.x=1", "imbadel.y=1");
        Assert.Equal("Pagina 2 de 3", Pagina(n));
        // ACERO matches, case-insensitively, only the descriptions of 1001 and 1010 in the seed,
        // and the search must go back to page 1 even though page 2 was shown.
        n.Envia("", "txtbusc=ACERO", "imgbusc.x=1", "imgbusc.y=1");
        Assert.Equal("1001,1010", Claves(n));
        Assert.Equal("Pagina 1 de 1", Pagina(n));
    }

    [Fact]
    public void C3_Paging_stays_within_the_pages()
    {
        // Stepping back from page 1 or forward from page 3 must leave the page unchanged. Later,
        // txtrxp=4 with imbtope returns to the first page with four rows, and twelve items at four
        // a page still make three pages.
        Navegador n = new Navegador().Abre(Cat).Envia("", "imbatra.x=1", "imbatra.y=1");
        Assert.Equal("Pagina 1 de 3", Pagina(n));
        n.Envia("", "imbadel.x=1", "imbadel.y=1");
        Assert.Equal("1006,1007,1008,1009,1010", Claves(n));
        n.Envia("", "imbfondo.x=1", "imbfondo.y=1");
        Assert.Equal("1011,1012", Claves(n));
        Assert.Equal("Pagina 3 de 3", Pagina(n));
        n.Envia("", "imbadel.x=1", "imbadel.y=1");
        Assert.Equal("Pagina 3 de 3", Pagina(n));
        n.Envia("", "imbatra.x=1", "imbatra.y=1");
        Assert.Equal("Pagina 2 de 3", Pagina(n));
        n.Envia("", "txtrxp=4", "imbtope.x=1", "imbtope.y=1");
        Assert.Equal("1001,1002,1003,1004", Claves(n));
        Assert.Equal("Pagina 1 de 3", Pagina(n));
    }

    [Fact]
    public void C1_Filter_keeps_only_items_whose_column_holds_the_value()
    {
        // With e_xcont not 0, only items whose linea column equals e_xval are kept; in the seed,
        // electrico covers 1006 to 1009.
        Navegador n = new Navegador().Abre("TRA_CATALOG.aspx?e_ncat=1&e_napl=txtcbar&e_xcont=1&e_xnam=linea&e_xval=electrico");
        Assert.Equal("1006,1007,1008,1009", Claves(n));
        Assert.Equal("Pagina 1 de 1", Pagina(n));
    }
}
