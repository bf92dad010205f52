/*
 * Lists the formats for a sale that is sent with an invoice, and lets the user open or delete one.
 * On the first request A1_Principio runs a prepare procedure and a validate procedure, and after
 * each one reads the status into LX_sta1 to LX_sta3. Only when the second and third status values
 * agree does it fill lstseg and run the three processing steps; otherwise it redirects to the
 * pdvenc page with a message. Every database call is built by X9_Comando and runs on one shared
 * connection that each helper opens and closes, so the calls run one after another.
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
public partial class t__quarimex_tra_fpdvenv : System.Web.UI.Page
{
    /// <summary>
    /// One connection per page instance, built from the G_DatosBD app setting. Every helper opens
    /// it and closes it in finally, so no helper may be called while another still has it open.
    /// </summary>
    SqlConnection G_ConectaBD = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);
    /// <summary>
    /// Passed as the last argument to every stored procedure call on this page.
    /// </summary>
    string G_Clave = "CLAVE_PLACEHOLDER";
    public string[] G_script = new string[10];
    DataSet L_dataset = new DataSet();
    DataSet W_dataset = new DataSet();
    private string[] G_Ren = new string[10];
    private string[] G_Col = new string[20];
    private string G_Renglones, G_Columnas, G_err = "", G_String;
    string LX_nusr;
    string LX_nmod;
    string LX_ntra;
    string LX_ntop;
    string LX_nope;
    string LX_archi, LX_registro = "";
    public string LX_body = "";
    string LX_sta1, LX_sta2, LX_sta3, LX_vecbot = "";
    FontSize F_FontSize = new FontSize();
    BorderStyle F_BorderStyle = new BorderStyle();
    string LX_nomt, LX_nomo;
    private string L_codigo;
    decimal LX_pag,LX_rxp,LX_nren;
    string LX_segi,LX_factur;

    protected void Page_Load(object sender, EventArgs e)
    {
        A1_Principio();
    }
    protected void A1_Principio()
    {
        // A missing or empty SG_segi becomes "N", and that value is passed to the lact procedure.
        LX_segi = string.Format("{0}", Session["SG_segi"]);
        if (LX_segi.Length.Equals(0)) { LX_segi = "N"; }

        LX_nusr = string.Format("{0}", Session["SG_nusr"]);
        LX_nmod = string.Format("{0}", Session["SG_nmod"]);
        LX_ntra = string.Format("{0}", Session["SG_ntra"]);
        LX_ntop = string.Format("{0}", Session["SG_ntop"]);
        LX_nope = string.Format("{0}", Session["SG_nope"]);
        LX_archi = string.Format("{0}", Session["SG_archi"]);
        // The status fields start from session values, and K0_Exec overwrites them only when its
        // procedure returns a row.
        LX_sta1 = string.Format("{0}", Session["SG_sta1"]);
        LX_sta2 = string.Format("{0}", Session["SG_sta2"]);
        LX_sta3 = string.Format("{0}", Session["SG_sta3"]);
        LX_factur = string.Format("{0}", Session["SG_factur"]);

        lnkmenu.Text = "<img src=\"../$di/$def/$bot/Boton-Menu.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Menu-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Menu.png\"'/>";
        lnkregr.Text = "<img src=\"../$di/$def/$bot/Boton-Atras.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Atras-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Atras.png\"'/>";
        lnkacce.Text = "<img src=\"../$im/XC_accesar.gif\"  border=\"0\" onmouseover='src=\"../$im/XC_accesar3.gif\"' onmouseout='src=\"../$im/XC_accesar.gif\"'/>";
        lnkelim.Text = "<img src=\"../$di/$def/$bot/Boton-Eliminar.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Eliminar-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Eliminar.png\"'/>";

        lbltran.Text = "Transaccion: " + string.Format("{0}", Session["SG_nomt"]);
        lbloper.Text = "(Operacion: " + string.Format("{0}", Session["SG_nomo"]) + ")";
        // The four-dot run must be replaced before the two-dot run is removed. "A · · · · B"
        // becomes "A .- B", and "A · · B" becomes "A  B"; in the reverse order the four-dot run
        // would be stripped as two pairs.
        lbloper.Text = lbloper.Text.Replace("· · · ·", ".-");
        lbloper.Text = lbloper.Text.Replace("· ·", "");

        LX_nomt = "Transaccion";
        LX_nomo = "operacion";

        LX_archi = string.Format("{0}", Session["SG_archi"]);
        // The procedure chain runs only on the first request; postbacks only restore LX_body.
        if (!IsPostBack)
        {
            // The operation number and LX_archi travel as one argument joined by "|", so operation
            // 15 with archive abc gives "15|abc". Every call here uses that form except the body
            // lookup.
            A0_Exec("quarimex$2013..dt_t$_t$prep",
                    LX_nmod,
                    LX_ntra,
                    LX_nope + "|" + LX_archi,
                    LX_nusr,
                    G_Clave);

            // Status is read once after preparing and again after validating, so the comparison
            // below uses what the validate step left.
            K0_Exec("quarimex$2013..dt_t$_t$sta", LX_nmod,
                      LX_ntra,
                      LX_nope + "|" + LX_archi,
                    G_Clave);

            A0_Exec("quarimex$2013..dt_t$_t$val",
                   LX_nmod,
                   LX_ntra,
                   LX_nope + "|" + LX_archi,
                   G_Clave);

            K0_Exec("quarimex$2013..dt_t$_t$sta", LX_nmod,
                     LX_ntra,
                     LX_nope + "|" + LX_archi,
                   G_Clave);

            // The two status values must match as strings, so "3" and "03" do not count as equal.
            if (LX_sta2.Equals(LX_sta3))
            {
                // Passes LX_factur, the SG_factur flag set by the invoice checkbox on the pdvenc
                // page.
                W3_SQLString("quarimex$2013..dt_t$_t$lactreppdv",
                      LX_nusr,
                      LX_nmod,
                      LX_ntra,
                      LX_ntop,
                      LX_nope + "|" + LX_archi,
                      LX_factur,
                      G_Clave);


                // Fills lstseg with the available formats before the three processing procedures
                // run.
                X0_Formatos("quarimex$2013..dt_t$_t$lrepctl",
                    LX_nusr,
                    LX_nmod,
                    LX_ntra,
                    LX_ntop,
                    LX_nope + "|" + LX_archi,
                    G_Clave);

                A0_Exec("quarimex$2013..dt_t$_t$lproc_ant",
                     LX_nusr,
                     LX_nmod,
                     LX_ntra,
                     LX_ntop,
                     LX_nope + "|" + LX_archi,
                    G_Clave);
                // Each of the three steps writes its first result column into lblemp in turn. A
                // step that returns no rows leaves G_String holding the previous step's text.
                lblemp.Text = G_String;



                A0_Exec("quarimex$2013..dt_t$_t$lact",
                    LX_nusr,
                    LX_nmod,
                    LX_ntra,
                    LX_ntop,
                    LX_nope + "|" + LX_archi,
                    LX_segi,
                    G_Clave);
                lblemp.Text = G_String;


                A0_Exec("quarimex$2013..dt_t$_t$lproc_des",
                     LX_nusr,
                     LX_nmod,
                     LX_ntra,
                     LX_ntop,
                     LX_nope + "|" + LX_archi,
                    G_Clave);
                lblemp.Text = G_String;

            }
            else
            {
                Session["SG_mens"] = "Necesitas Corregir ,Revisa el Diagnostico?";
                // Response.Redirect ends the request here, so nothing after this branch runs on
                // this path.
                Response.Redirect("quarimex_tra_pdvenc.aspx");
            }
            lblemp.Text = "";


            // The body text is looked up by operation number alone and saved in view state, which
            // the postback branch reads back.
            W3_SQLString("quarimex$2013..dt_t$_t$f$body001", LX_nope, G_Clave);
            ViewState["SG_tbody"] = G_String; LX_body = G_String;

        }
        else
        {
            LX_body = string.Format("{0}", ViewState["SG_tbody"]);
        }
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
    /// G_err and shown in Label1 rather than thrown; errors raised when opening are still thrown.
    /// </summary>
    protected void W3_SQLString(string instruccionSQL, params string[] valores)
    {

        SqlCommand comando = X9_Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                // Appending ç and then splitting keeps only the text before the first ç in the
                // column: "AçB" becomes "AçBç", and G_Col[0] is "A".
                G_Columnas = string.Format("{0}ç", reader[0]);
                G_Col = G_Columnas.Split('ç');
                G_String = G_Col[0];
            }
        }
        catch (SqlException e) { G_err = string.Format("{0}", e); Label1.Text = "Error: en la lectura"; }
        finally { G_ConectaBD.Close(); }
    }
    protected void ddlcons_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    protected void lnkmenu_Click(object sender, System.EventArgs e)
    {
        Response.Redirect("quarimex_tra_k_reg.htm");
    }
    protected void lnkregr_Click(object sender, EventArgs e)
    {
        Response.Redirect("quarimex_tra_zpdv.aspx");
    }
    /// <summary>
    /// Page_Load has already run A1_Principio for this postback, so the session-based fields are
    /// set before any click handler runs.
    /// </summary>
    protected void lnkacce_Click(object sender, EventArgs e)
    {
        // With no item selected, SelectedValue is empty, so the handler shows an alert and stops.
        if (lstseg.SelectedValue.Length.Equals(0))
        {
            G_script[1] = "alert('Necesitas Seleccionar algun Formato?');";
            Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", G_script[1], true); return;
        }

        // Closes any report window this page opened earlier, then opens the report page with the
        // chosen format as t_nfor. JavaScriptStringEncode escapes the value so it fits inside the
        // quoted script string.
        string NN_direc = "if(window.repwindow) repwindow.close(); repwindow = window.open('quarimex_tra_rep.aspx?t_nfor=" + HttpUtility.JavaScriptStringEncode(lstseg.SelectedValue) + "','','');";
        Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", NN_direc, true);

    }
    protected void lnkelim_Click(object sender, EventArgs e)
    {

        if (lstseg.SelectedValue.Length.Equals(0))
        {
            G_script[1] = "alert('Necesitas Seleccionar algun Formato?');";
            Page.ClientScript.RegisterStartupScript(this.GetType(), "MiScript", G_script[1], true); return;
        }
        // Deletes the selected format and shows the procedure's first result column in lblemp. It
        // then reloads lstseg so the list reflects the procedure's result.
        W3_SQLString("quarimex$2013..dt_t$_t$lelirep",
                    LX_nusr,
                    LX_nmod,
                    LX_ntra,
                    LX_ntop,
                    LX_nope + "|" + LX_archi,
                     lstseg.SelectedValue,
                    G_Clave);
        lblemp.Text = G_String;

        X0_Formatos("quarimex$2013..dt_t$_t$lrepctl",
                   LX_nusr,
                   LX_nmod,
                   LX_ntra,
                   LX_ntop,
                   LX_nope + "|" + LX_archi,
                   G_Clave);

    }
    protected void lstseg_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Clears lstseg first, so reloading after a delete does not duplicate items. Each row needs at
    /// least four columns; the first is the value, and a row (7, A, B, C) shows as "7 · A · B · ·
    /// C". There is no catch, so SQL errors reach the caller.
    /// </summary>
    protected void X0_Formatos(string instruccionSQL, params string[] valores)
    {
        lstseg.Items.Clear();
        SqlCommand comando = X9_Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                System.Web.UI.WebControls.ListItem Item = new System.Web.UI.WebControls.ListItem();
                G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}", reader[0], reader[1], reader[2], reader[3]);
                G_Col = G_Columnas.Split('ç');
                Item.Value = G_Col[0];
                Item.Text = G_Col[0] + " · " + G_Col[1] + " · " + G_Col[2] + " · · " + G_Col[3];
                lstseg.Items.Add(Item);
            }
        }
        finally { G_ConectaBD.Close(); }

    }
    /// <summary>
    /// Works like W3_SQLString but has no catch, so any SqlException reaches the caller. G_String
    /// gets the first column of the last row and keeps its old value when no rows come back.
    /// </summary>
    protected void A0_Exec(string instruccionSQL, params string[] valores)
    {
        SqlCommand comando = X9_Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader reader = comando.ExecuteReader();
            while (reader.Read())
            {
                G_String = string.Format("{0}", reader[0]);
            }
        }
        finally { G_ConectaBD.Close(); }
    }
    /// <summary>
    /// Needs at least three columns per row, and the last row read sets LX_sta1 to LX_sta3. With no
    /// rows, the session values loaded in A1_Principio stay in place. A ç inside a column shifts
    /// the later values.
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
}
