/*
 * Smoke tests for smaller pages on the shared site: each opens a page, sometimes signed in or
 * after a postback, and checks a fragment of its HTML, its status code or its redirect target.
 */
using System.Net;
using Xunit;

[Collection("sitio")]
public class PaginasTests
{
    [Fact]
    public void S1_Video_plays_the_file_of_the_query()
    {
        Assert.Contains("<video id=\"video\" controls=\"controls\" autoplay=\"autoplay\" src=\"a.mp4\">", new Navegador().Abre("TRA_VIDEO.aspx?e_napl=a.mp4").Html);
    }

    [Fact]
    public void S2_Inisel_is_the_empty_first_page()
    {
        Navegador n = new Navegador().Abre("TRA_INISEL.aspx");
        Assert.Equal(HttpStatusCode.OK, n.Estado);
        Assert.Matches("<body>\\s*</body>", n.Html);
    }

    [Fact]
    public void S6_Controls_page_hides_button_and_toggles_textbox()
    {
        Navegador n = new Navegador().Abre("XXX.aspx");
        Assert.Contains("value=\"Hola Ramon\"", n.Html);
        Assert.Contains("alert(document.edi.radAA.checked);", n.Texto);
        Assert.Contains("<form name=\"edi\"", n.Html);
        Assert.Contains("id=\"Button1\"", n.Html);
        // Posting boton1 must hide Button1; checking cheCCC hides TextBox1, and posting the bare
        // name unchecks the box so TextBox1 shows again.
        n.Envia("", "boton1=boton1");
        Assert.DoesNotContain("id=\"Button1\"", n.Html);
        n.Abre("XXX.aspx").Envia("cheCCC", "cheCCC=on");
        Assert.DoesNotContain("id=\"TextBox1\"", n.Html);
        n.Envia("cheCCC", "cheCCC");
        Assert.Contains("id=\"TextBox1\"", n.Html);
    }

    [Fact]
    public void S3_Activity_report_shows_the_operation_body_or_moves_on_for_status_9()
    {
        Assert.Contains("<body bgcolor=\"#F0F8FF\">", Navegador.Ingresa("/src/TRA_XACTREP_I.aspx").Html);
        // Seeded user 2 has 9 where user 1 has 0 in the column that the status procedure returns,
        // and that value must send the page on to another page instead of drawing it.
        Navegador n = Navegador.Ingresa("/src/TRA_XACTREP_I.aspx", "SG_nusr=2");
        Assert.Equal("/src/quarimex_tra_xactrep_ir.aspx", n.Destino);
    }

    [Fact]
    public void S5_Prueba_shows_the_batch_flag_of_F107()
    {
        // The seeded row for operation F107 holds 1 in its batch column.
        Assert.Contains("<span id=\"Label1\">Hola:1</span>", new Navegador().Abre("PRUEBA.aspx").Html);
    }
}
