/*
 * These xUnit tests drive the point-of-sale sale page and its invoice send page through a
 * Navegador, checking rendered markup, the alert or confirm script a postback emits, and where a
 * request ends up. Each test builds one Navegador with Ingresa, sometimes passing a record list in
 * SG_xreg, then chains Abre and Envia on that same instance, so each assertion depends on the
 * steps before it. For example, the send prompts change only after TRA_XCMPINS.aspx has been
 * opened for the listed records. The Collection attribute puts these tests in the "sitio"
 * collection, and xUnit runs tests in one collection one at a time.
 */
using Xunit;

[Collection("sitio")]
public class VentaTests
{
    const string Pdv = "/src/quarimex_tra_pdvenc.aspx";
    const string Fpdv = "/src/quarimex_tra_fpdvenv.aspx";

    /// <summary>
    /// Returns the first alert(...) or if(confirm(...)) statement up to its semicolon, so a confirm
    /// keeps its redirect, e.g. "if(confirm('Envio Sin Factura?')) top.location.href
    /// ='quarimex_tra_xpdvenv.aspx';".
    /// </summary>
    static string Alerta(Navegador n) { return System.Text.RegularExpressions.Regex.Match(n.Texto, "(if\\(confirm|alert)\\('[^']*'\\)[^;]*;").Value; }

    // Inserts the records of xreg, ticks the invoice box on the point of sale and opens the send page.
    static Navegador ConFactura(string xreg)
    {
        // The records named in SG_xreg are the ones the insert page works on.
        Navegador n = Navegador.Ingresa(Pdv, "SG_xreg=" + xreg);
        n.Abre("TRA_XCMPINS.aspx");
        // Pdv is opened again so the invoice box is posted on the sale page before the send page
        // is requested.
        n.Abre(Pdv).Envia("chkfact", "chkfact=on");
        return n.Abre(Fpdv);
    }

    [Fact]
    public void P1_Open_shows_labels_catalog_and_defaults()
    {
        Navegador n = Navegador.Ingresa(Pdv);
        Assert.Contains("<span id=\"lbltran\">Transaccion: Venta</span>", n.Html);
        Assert.Contains("<span id=\"lbloper\">(Operacion: Mostrador)</span>", n.Html);
        Assert.Contains("<body bgcolor=\"#F0F8FF\">", n.Html);
        Assert.Contains("ondblclick=\"fn_catalog(1,this);\"", n.Html);
        Assert.Contains("value=\"0.00\" name=\"txtcamb\"", n.Html);
        Assert.Contains("value=\"1\" name=\"txtcant\"", n.Html);
        Assert.Contains("value=\"radpefe\" checked=\"checked\"", n.Html);
        Assert.Contains("function fn_catalog(ncat, campo)", n.Html);
        // Passing SG_nmod=2&SG_ntra=3 makes the page render catalog number 2 in place of 1.
        Assert.Contains("ondblclick=\"fn_catalog(2,this);\"", Navegador.Ingresa(Pdv, "SG_nmod=2&SG_ntra=3").Html);
    }

    [Fact]
    public void P2_Payment_and_invoice_choices_are_named_in_Label1()
    {
        Navegador n = Navegador.Ingresa(Pdv).Envia("radptar", "pago=radptar");
        Assert.Contains("<span id=\"Label1\">radptar</span>", n.Html);
        Assert.Contains("<body bgcolor=\"#F0F8FF\">", n.Html);
        Assert.Contains("<span id=\"Label1\">true</span>", n.Envia("chkfact", "chkfact=on").Html);
        // Posting the field name without a value unticks the box, and Label1 then reads false.
        Assert.Contains("<span id=\"Label1\">false</span>", n.Envia("chkfact", "chkfact").Html);
    }

    [Fact]
    public void P3_S4_Send_alerts_when_nothing_is_pending_then_confirms_after_insertion()
    {
        Navegador n = Navegador.Ingresa(Pdv, "SG_xreg=1001,1002,");
        Assert.Equal("alert('No hay Registros para Enviar?');", Alerta(n.Envia("lnkenvi")));
        // Opening the insert page ends at the purchase form, and afterwards the same send gives a
        // confirm instead of the alert.
        Assert.Equal("/src/quarimex_tra_cmpfrm.aspx", n.Abre("TRA_XCMPINS.aspx").Destino);
        Assert.Equal("if(confirm('Envio Sin Factura?')) top.location.href ='quarimex_tra_xpdvenv.aspx';", Alerta(n.Abre(Pdv).Envia("lnkenvi")));
        Assert.Equal("if(confirm('Envio Con Factura?')) top.location.href ='quarimex_tra_fpdvenv.aspx';", Alerta(n.Envia("chkfact", "chkfact=on").Envia("lnkenvi")));
    }

    [Fact]
    public void P4_Menu_goes_to_the_frameset()
    {
        Assert.Equal("/src/quarimex_tra_k_reg.htm", Navegador.Ingresa(Pdv).Envia("lnkmenu").Destino);
    }

    [Fact]
    public void F1_Valid_records_with_invoice_get_two_formats_and_are_processed()
    {
        Navegador n = ConFactura("1001,1002,");
        Assert.Contains("<option value=\"1\">1 &#183; Ticket &#183; 2 &#183; &#183; Pendiente</option>", n.Html);
        Assert.Contains("<option value=\"2\">2 &#183; Factura &#183; 2 &#183; &#183; Pendiente</option>", n.Html);
        Assert.Contains("<body bgcolor=\"#F0F8FF\">", n.Html);
        // With both records valid, the send page processes them, so a second send finds nothing
        // pending.
        Assert.Equal("alert('No hay Registros para Enviar?');", Alerta(n.Abre(Pdv).Envia("lnkenvi")));
    }

    [Fact]
    public void F1_A_record_not_in_the_catalog_sends_back_and_stays_pending()
    {
        Navegador n = Navegador.Ingresa(Pdv, "SG_xreg=1001,P01,");
        n.Abre("TRA_XCMPINS.aspx");
        // A record missing from the catalog makes the send page return to Pdv without processing,
        // so the later send still asks for confirmation.
        Assert.Equal(Pdv, n.Abre(Fpdv).Destino);
        Assert.StartsWith("if(confirm('Envio Sin Factura?'))", Alerta(n.Abre(Pdv).Envia("lnkenvi")));
    }

    [Fact]
    public void F2_F3_Formats_open_and_delete_only_when_one_is_chosen()
    {
        Navegador n = ConFactura("1001,");
        Assert.Equal("alert('Necesitas Seleccionar algun Formato?');", Alerta(n.Envia("lnkacce")));
        // Choosing format 2 opens the report window with t_nfor=2.
        Assert.Contains("repwindow = window.open('quarimex_tra_rep.aspx?t_nfor=2','','');", n.Envia("lnkacce", "lstseg=2").Texto);
        Assert.Equal("alert('Necesitas Seleccionar algun Formato?');", Alerta(n.Envia("lnkelim", "lstseg")));
        // Deleting format 2 leaves only the Ticket format in the list.
        n.Envia("lnkelim", "lstseg=2");
        Assert.DoesNotContain("Factura", n.Html);
        Assert.Contains("1 &#183; Ticket", n.Html);
        Assert.Contains("<body bgcolor=\"#F0F8FF\">", n.Html);
    }

    [Fact]
    public void F4_Back_and_menu()
    {
        Navegador n = Navegador.Ingresa(Fpdv);
        Assert.Equal("/src/quarimex_tra_zpdv.aspx", n.Envia("lnkregr").Destino);
        Assert.Equal("/src/quarimex_tra_k_reg.htm", n.Abre(Fpdv).Envia("lnkmenu").Destino);
    }
}
