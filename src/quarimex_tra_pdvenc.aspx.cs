/*
 * Drives a form with a change box, a quantity box, a code box, three radio buttons and an invoice
 * checkbox, then hands off to one of two sending pages. On every request Page_Load reads the
 * session values and looks up a catalog number for the code box's double-click script. On the
 * first request it also sets the form defaults and caches the body text in view state.
 * lnkenvi_Click checks the status and asks the browser to confirm before moving to the page with
 * or without an invoice. chkfact_CheckedChanged keeps the SG_factur session flag that the invoice
 * page reads.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class t__quarimex_tra_pdvenc : System.Web.UI.Page
{
    /// <summary>
    /// One connection per page instance; each helper opens it and closes it in finally, so calls
    /// must run one at a time.
    /// </summary>
    SqlConnection G_ConectaBD = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);
    string G_Clave = "CLAVE_PLACEHOLDER";
    DataSet L_dataset = new DataSet();
    String[] G_Ren = new string[10];
    String[] G_Col = new string[20];
    private string G_Renglones, G_Columnas, G_err = "", G_String;
    string LX_nusr;
    string LX_nmod;
    string LX_ntra;
    string LX_ntop;
    string LX_nope;
    string LX_sta1, LX_sta2, LX_sta3, LX_actrep;
    string LX_archi;
    string L_codigo;
    string LX_rsty;
    string LX_ncat, LX_xdat;
    public string LX_body = "";

    protected void Page_Load(object sender, EventArgs e)
    {
        txtcamb.Attributes.Add("ondblclick", "fn_execamb();");
        LX_nusr = string.Format("{0}", Session["SG_nusr"]);
        LX_nmod = string.Format("{0}", Session["SG_nmod"]);
        LX_ntra = string.Format("{0}", Session["SG_ntra"]);
        LX_ntop = string.Format("{0}", Session["SG_ntop"]);
        LX_nope = string.Format("{0}", Session["SG_nope"]);
        LX_archi = string.Format("{0}", Session["SG_archi"]);

        lnkmenu.Text = "<img src=\"../$di/$def/$bot/Boton-Menu.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Menu-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Menu.png\"'/>";
        lnkenvi.Text = "<img src=\"../$di/$def/$bot/Boton-Envia.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Envia-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Envia.png\"'/>";

        lbltran.Text = "Transaccion: " + string.Format("{0}", Session["SG_nomt"]);
        lbloper.Text = "(Operacion: " + string.Format("{0}", Session["SG_nomo"]) + ")";
        lbloper.Text = lbloper.Text.Replace("· · · ·", ".-");
        lbloper.Text = lbloper.Text.Replace("· ·", "");
        // Runs on every request, not only the first, so LX_ncat is set each time the double-click
        // script is built.
        X2_Exec("quarimex$2013..dt_t$_t$pdvncat",
                LX_nusr,
                LX_nmod,
                LX_ntra,
                LX_nope + "|" + LX_archi,
                G_Clave);
        LX_ncat = G_String;

        txtcbar.Attributes.Add("onScroll", "fn_exepdv();");  
        // LX_ncat is placed into the script without quotes, so a catalog value of 12 gives
        // "fn_catalog(12,this);".
        txtcbar.Attributes.Add("ondblclick", "fn_catalog(" + LX_ncat + ",this);");

        if (!IsPostBack)
        {
            // First-request defaults are a change of 0.00, a quantity of 1, the radpefe option
            // selected and the invoice box unchecked.
            txtcamb.Text = "0.00";
            txtcant.Text = "1";
            radpefe.Checked = true;
            chkfact.Checked = false;
            // SG_factur starts at "0" to match the unchecked box; the fpdvenv page passes this
            // flag to its report procedure.
            Session["SG_factur"] = "0";
            X2_Exec("quarimex$2013..dt_t$_t$f$body001",
                    LX_nope,
                    G_Clave);
            // The body text is cached in view state so postbacks restore LX_body without another
            // query.
            ViewState["SG_tbody"] = G_String; LX_body = G_String;

        }else{ LX_body = string.Format("{0}", ViewState["SG_tbody"]);}
        // DataBind comes last so that binding expressions see this request's LX_body.
        DataBind();
    }


    SqlCommand X9_Comando(string procedimiento, string[] valores)
    {
        SqlCommand comando = new SqlCommand();
        comando.Connection = G_ConectaBD;
        string[] nombres = new string[valores.Length];
        for (int i = 0; i < valores.Length; i++)
        {
            nombres[i] = "@p" + i;
            comando.Parameters.AddWithValue(nombres[i], valores[i] ?? "");
        }
        comando.CommandText = "EXEC " + procedimiento + " " + string.Join(",", nombres);
        return comando;
    }
    /// <summary>
    /// Keeps only the first column of the last row read, in G_String. If no rows come back,
    /// G_String keeps its earlier value. SQL errors raised while executing or reading are stored in
    /// G_err and shown in Label1 rather than thrown.
    /// </summary>
    protected void X2_Exec(string instruccionSQL, params string[] valores)
    {

        SqlCommand comando = X9_Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                G_Columnas = string.Format("{0}ç", reader[0]);
                G_Col = G_Columnas.Split('ç');
                G_String = G_Col[0];
            }
        }
        catch (SqlException e) { G_err = string.Format("{0}", e); Label1.Text = "Error: en la lectura"; }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Each radio handler only writes its own name into Label1.
    /// </summary>
    protected void radpefe_CheckedChanged(object sender, EventArgs e)
    {
        Label1.Text = "radpefe";
    }


    protected void radptar_CheckedChanged(object sender, EventArgs e)
    {
        Label1.Text = "radptar";
    }
    protected void radpche_CheckedChanged(object sender, EventArgs e)
    {
        Label1.Text = "radpche";
    }
    /// <summary>
    /// Page_Load has already run for this postback, so the LX_ fields used here come from the
    /// session.
    /// </summary>
    protected void lnkenvi_Click(object sender, EventArgs e)
    {
        K0_Exec("quarimex$2013..dt_t$_t$sta", LX_nmod,
                      LX_ntra,
                      LX_nope + "|" + LX_archi,
                    G_Clave);
        LX_actrep = "1";
        string L_script;
        // A first status value of "0" is also treated as nothing to send.
        if (LX_sta1 == null || LX_sta1.Equals("0"))
        {
            L_script = "alert('No hay Registros para Enviar?');";
           Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", L_script, true); return;
        }


        // Both branches only register a confirm dialog. The move to the next page happens in the
        // browser, replacing the top window, and only if the user accepts.
        if (!chkfact.Checked)
        {
            L_script = "if(confirm('Envio Sin Factura?')) top.location.href ='quarimex_tra_xpdvenv.aspx';";
            Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", L_script, true); return;
        }
        else
        {

            L_script = "if(confirm('Envio Con Factura?')) top.location.href ='quarimex_tra_fpdvenv.aspx';";
            Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", L_script, true); return;
        }
    }
    protected void lnkmenu_Click(object sender, System.EventArgs e)
    {
        Response.Redirect("quarimex_tra_k_reg.htm");
    }
    /// <summary>
    /// Each row must have at least three columns, which become LX_sta1 to LX_sta3. If no rows come
    /// back, LX_sta1 stays null, which lnkenvi_Click takes as nothing pending.
    /// </summary>
    protected void K0_Exec(string instruccionSQL, params string[] valores)
    {
        SqlCommand comando = X9_Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                G_Columnas = string.Format("{0}ç{1}ç{2}", reader[0], reader[1], reader[2]);
                G_Col = G_Columnas.Split('ç');
                LX_sta1 = G_Col[0];
                LX_sta2 = G_Col[1];
                LX_sta3 = G_Col[2];
            }
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Runs after Page_Load on a postback in which the box changed. It stores the box state as "1"
    /// or "0" and echoes true or false in Label1.
    /// </summary>
    protected void chkfact_CheckedChanged(object sender, EventArgs e)
    {
        if (!chkfact.Checked)
        {
            Session["SG_factur"] = "0"; Label1.Text = "false";
        }
        else
        {
            Session["SG_factur"] = "1"; Label1.Text = "true";
        }
    }
}
