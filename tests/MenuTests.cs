/*
 * Tests of the menu page. Each test signs in through Navegador.Ingresa as user 1 unless it
 * overrides session values, then reads the page or posts a control and checks the HTML or the
 * redirect target. The expected names, lists and session codes come from the seeded users,
 * recognizers, modules and transactions of the database stub, so a change there breaks these
 * assertions. Choices made by a postback must outlast a redirect, because several tests reopen the
 * menu and look for the same selection.
 */
using Xunit;

[Collection("sitio")]
public class MenuTests
{
    const string Menu = "/src/quarimex_tra_men.aspx";

    [Fact]
    public void M1_Open_shows_user_lists_selected_and_screen_colour_kept_across_postbacks()
    {
        // User 1 may use recognizers 1 and 2 and modules 1 and 2; SG_nrec=2 must select Almacen,
        // while the default module 1 lists only its own transactions.
        Navegador n = Navegador.Ingresa(Menu, "SG_nrec=2");
        Assert.Contains("<span id=\"lbluser\" title=\"rramirez\">Ramon</span>", n.Html);
        Assert.Contains("<option selected=\"selected\" value=\"2\">Almacen</option>", n.Html);
        Assert.Contains("<option selected=\"selected\" value=\"1\">Punto de venta</option>", n.Html);
        Assert.Contains("<option value=\"2\">Venta a credito</option>", n.Html);
        Assert.DoesNotContain("Entrada de almacen", n.Html);
        Assert.Contains("onclick=\"parent.apli.location.href = &#39;quarimex_tra_inifrm.aspx?e_ntra=&#39;+document.getElementById(&#39;lstmodulo&#39;).value\"", n.Html);
        Assert.Contains("ondblclick=\"parent.apli.location.href = &#39;quarimex_tra_apl.aspx&#39;\"", n.Html);
        // Posting lstmodulo must apply the seeded screen row's body attributes and list colour to
        // the page.
        n.Envia("lstmodulo", "lstmodulo=1");
        Assert.Contains("<body bgcolor=\"#FFFFE0\" leftmargin=\"0\">", n.Html);
        Assert.Matches("<select name=\"lstmodulo\"[^>]*background-color:LightYellow;", n.Html);
    }

    [Fact]
    public void M1_A_session_that_does_not_match_the_database_goes_to_the_security_page()
    {
        // A session code other than the seeded A1B2C3, or no sign-in at all, must redirect to the
        // security page.
        Assert.Equal("/quarimex_k_segsis.aspx", Navegador.Ingresa(Menu, "SG_cses=XXXXXX").Destino);
        Assert.Equal("/quarimex_k_segsis.aspx", new Navegador().Abre(Menu).Destino);
    }

    [Fact]
    public void M2_Changing_the_recognizer_goes_to_its_folder()
    {
        Navegador n = Navegador.Ingresa(Menu).Envia("ddlRecon", "ddlRecon=2");
        // The folder alm is the third column of the seeded row for recognizer 2.
        Assert.Equal("/alm/quarimex_alm_k_inisel.aspx", n.Destino);
        Assert.Contains("<option selected=\"selected\" value=\"2\">Almacen</option>", n.Abre(Menu).Html);
    }

    [Fact]
    public void M3_Changing_the_module_reloads_with_its_transactions()
    {
        Navegador n = Navegador.Ingresa(Menu).Envia("ddlmodulo", "ddlmodulo=2");
        Assert.Equal("/src/quarimex_tra_k_inisel.aspx", n.Destino);
        n.Abre(Menu);
        Assert.Contains("<option selected=\"selected\" value=\"2\">Inventarios</option>", n.Html);
        Assert.Contains("<option value=\"3\">Entrada de almacen</option>", n.Html);
    }

    [Fact]
    public void M4_Choosing_a_transaction_names_it_on_the_point_of_sale()
    {
        // Value 2 of lstmodulo is transaction 2, Venta a credito, which the point-of-sale page
        // must then name.
        Navegador n = Navegador.Ingresa(Menu).Envia("lstmodulo", "lstmodulo=2");
        Assert.Contains("Transaccion: Venta a credito", n.Abre("quarimex_tra_pdvenc.aspx").Html);
    }

    [Fact]
    public void M5_Exit_closes_the_session_in_the_database()
    {
        string LX_usr = "SG_nusr=2&SG_nomu=jlopez&SG_cses=Z9Y8X7";
        Navegador n = Navegador.Ingresa(Menu, LX_usr);
        Assert.Null(n.Destino);
        // Exiting blanks the user's stored session code, so both the reopened menu and a fresh
        // sign-in with Z9Y8X7 no longer match and go to the security page.
        Assert.Equal("/quarimex_k_inisal.aspx", n.Envia("lnksalida").Destino);
        Assert.Equal("/quarimex_k_segsis.aspx", n.Abre(Menu).Destino);
        Assert.Equal("/quarimex_k_segsis.aspx", Navegador.Ingresa(Menu, LX_usr).Destino);
    }

    [Fact]
    public void Menu_frameset_holds_the_menu_beside_frame_apli()
    {
        string LX_html = new Navegador().Abre("quarimex_tra_k_reg.htm").Html;
        Assert.Contains("<frame name=\"menu\" src=\"quarimex_tra_men.aspx\" />", LX_html);
        Assert.Contains("<frame name=\"apli\" src=\"TRA_INISEL.aspx\" />", LX_html);
    }
}
