/*
 * Builds a menu frame page that checks the session against the database on every request before
 * any list is filled. Page_Load reads the user number from session and runs Y0_Seg, whose returned
 * user and session codes must equal the ones stored in session, or the request is redirected. On
 * first load it fills the recognizer and module dropdowns and the transaction listbox, loads
 * document settings into session and reads a body value and a box colour into view state;
 * postbacks only rerun the document query and reapply the colour. Every reader method shares one
 * connection, opening it and closing it in finally, and keeps only the last row read.
 */
using System;
using System.Data.SqlClient;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class t__quarimex_tra_men : System.Web.UI.Page
{
    /// <summary>
    /// One connection shared by every reader method; each opens it and closes it in finally, so
    /// their calls must run one after another, never nested.
    /// </summary>
    SqlConnection G_ConectaBD = new SqlConnection(ConfigurationManager.AppSettings["G_DatosBD"]);
    /// <summary>
    /// Holds its own single quotes because it is concatenated into the command text of X1_Doc and
    /// K0_body rather than passed as a parameter.
    /// </summary>
    string G_Clave = "'<CLAVE_SQL>'";
    public string[] G_scrip = new string[16];
    string[] G_Col = new string[10];
    /// <summary>
    /// Filled by Y0_Seg from the last row returned and left empty when no row comes back; Page_Load
    /// compares them with the session values.
    /// </summary>
    string LX_cusr = "" ;
    string LX_cses = "" ;
    public string LX_body = "";
    string LX_colorBox = "" ; string L_nusr = "" ;
    string L_cusr = "";
    string L_cses = "" ;

    protected void Page_Load(object sender, EventArgs e)
    {
        lnksalida.Text = "<img src=\"../$di/$def/$bot/Boton-Salida.png\"  border=\"0\" onmouseover='src=\"../$di/$def/$bot/Boton-Salida-over.png\"' onmouseout='src=\"../$di/$def/$bot/Boton-Salida.png\"'/>";
        
        lstmodulo.Attributes.Add("ondblclick", "parent.apli.location.href = 'quarimex_tra_apl.aspx'");
        lstmodulo.Attributes.Add("onclick", "parent.apli.location.href = 'quarimex_tra_inifrm.aspx?e_ntra='+document.getElementById('lstmodulo').value");

          L_nusr = string.Format("{0}", Session["SG_nusr"]);
            L_cusr = string.Format("{0}", Session["SG_nomu"]);
            L_cses = string.Format("{0}", Session["SG_cses"]);

        // A missing session user number becomes "0", so the security procedure still receives a
        // value.
        if (L_nusr.Length == 0 ) {
              L_nusr = "0"; 
        }

        Y0_Seg("quarimex$2013..dt_a$$_$ss @p0", L_nusr);



          // Fixed markers replace empty session values; otherwise an empty session would match the
          // empty LX_cusr and LX_cses left when Y0_Seg reads no row or fails.
          if (L_cusr.Length == 0 || L_cses.Length == 0) {
              L_cusr = "$PEPD$";
              L_cses = "_/$%PEPD_/$%_";
          }


          // Response.Redirect with only a URL ends the response, so nothing below runs for a
          // session that fails the check.
          if (LX_cusr != L_cusr || LX_cses != L_cses ) {
	           Response.Redirect("../quarimex_k_segsis.aspx");
          }




        if (!Page.IsPostBack)
        {
            lbluser.Text = string.Format("{0}", Session["SG_user"]);
            lbluser.ToolTip = string.Format("{0}", Session["SG_nomu"]);

            // Session values are formatted as strings, so a missing key yields "" rather than
            // null.
            SG_nrec = string.Format("{0}", Session["SG_nrec"]);
            SG_nmod = string.Format("{0}", Session["SG_nmod"]);
            SG_nusr = string.Format("{0}", Session["SG_nusr"]);
            SG_ntra = string.Format("{0}", Session["SG_ntra"]);

            // Order matters: A0_AsigModul must fill ddlmodulo before X1_Doc reads
            // ddlmodulo.SelectedValue, and K0_body must store the colour in ViewState before
            // K1_ColorBox reads it. A0_AsigAmb filters by the session module SG_nmod, not by the
            // dropdown selection.
            A0_AsigRecon("quarimex$2013..dt_a$$_$srec @p0,@p1", SG_nrec, SG_nusr);
            A0_AsigModul("quarimex$2013..dt_a$$_$smod @p0,@p1", SG_nmod, SG_nusr);
          
            A0_AsigAmb("quarimex$2013..dt_t$$_$stra @p0,@p1", SG_nmod, SG_nusr);
            X1_Doc("quarimex$2013..dt_t$_t$sdoc @p0," + G_Clave, ddlmodulo.SelectedValue);
            K0_body("quarimex$2013..dt_a$_a$m$scr001 't$$',"+G_Clave);

            K1_ColorBox();
            this.DataBind();
        }
        else
        {
            // On postback the lists are not reloaded; the document query runs again with the
            // currently selected module, so the session document values follow the dropdown.
            X1_Doc("quarimex$2013..dt_t$_t$sdoc @p0," + G_Clave, ddlmodulo.SelectedValue);
            K1_ColorBox();
        }
    }

    protected SqlCommand Comando(string instruccionSQL, object[] valores)
    {
        SqlCommand CMD = new SqlCommand(instruccionSQL, G_ConectaBD);
        for (int i = 0; i < valores.Length; i++)
        {
            CMD.Parameters.AddWithValue("@p" + i, valores[i] ?? DBNull.Value);
        }
        return CMD;
    }

    protected void K1_ColorBox()
    {
        // An unset ViewState entry formats as "", and that name is applied to all three boxes.
        LX_colorBox = string.Format("{0}", ViewState["LX_colorBox"]);
        ddlRecon.BackColor = System.Drawing.Color.FromName(LX_colorBox);
        ddlmodulo.BackColor = System.Drawing.Color.FromName(LX_colorBox);
        lstmodulo.BackColor = System.Drawing.Color.FromName(LX_colorBox);
        
    }

    protected void A0_AsigRecon(string instruccionSQL, params object[] valores)
    {
        SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
            while (LeerFilas.Read())
            {
                ListItem LX = new ListItem();
                // Columns are joined with 'ç' and split again, so column values must not contain
                // 'ç', or the positions 0 to 2 no longer match the columns.
                G_Columnas = string.Format("{0}ç{1}ç{2}", LeerFilas[0], LeerFilas[1], LeerFilas[2]);
                G_Col = G_Columnas.Split('ç');
                LX.Value = G_Col[0];
                LX.Text = G_Col[1];
                // The third column marks the item as preselected through fn_Bool.
                LX.Selected = fn_Bool(G_Col[2]);
                ddlRecon.Items.Add(LX);


            }
        }
        catch (SqlException e)
        {
            // Only SQL errors are caught here; a message goes to lbltem and the items read so far
            // stay in the list.
            lbltem.Text = "Error: en el reconocedor";
        }
        finally
        {
            G_ConectaBD.Close();
            
        }
    }

    protected void A2_AsigRecon2(string instruccionSQL, params object[] valores)
    {
        SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
            while (LeerFilas.Read())
            {
               
                // Keeps the last row's prefix and suffix; with no row both stay null, and
                // ddlRecon_SelectedIndexChanged still builds its redirect path from them.
                G_Columnas = string.Format("{0}ç{1}" , LeerFilas[0], LeerFilas[1]);
                G_Col = G_Columnas.Split('ç');
                L_prefijo = G_Col[0];
                L_subfijo = G_Col[1];

            }
        }
        finally
        {
            G_ConectaBD.Close();

        }
    }


    protected void A0_AsigModul(string instruccionSQL, params object[] valores)
    {
        SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
            while (LeerFilas.Read())
            {
                ListItem LX = new ListItem();
                G_Columnas = string.Format("{0}ç{1}ç{2}", LeerFilas[0], LeerFilas[1], LeerFilas[2]);
                G_Col = G_Columnas.Split('ç');
                LX.Value = G_Col[0];
                LX.Text = G_Col[1];
                LX.Selected = fn_Bool(G_Col[2]);
                ddlmodulo.Items.Add(LX);

            }
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }

    protected void A0_AsigAmb(string instruccionSQL, params object[] valores)
    {
        SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
            while (LeerFilas.Read())
            {
                ListItem LX = new ListItem();
                G_Columnas = string.Format("{0}ç{1}", LeerFilas[0], LeerFilas[1]);
                G_Col = G_Columnas.Split('ç');
                LX.Value = G_Col[0];
                LX.Text = G_Col[1];
                lstmodulo.Items.Add(LX);
            }
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }


    protected void A0_AsigSalid(string instruccionSQL, params object[] valores)
    {
        SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
        G_ConectaBD.Open();
        try
        {
            SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
            while (LeerFilas.Read())
            {
                // The label ends up showing the first column of the last row returned.
                lbltem.Text = string.Format("{0}" , LeerFilas[0] );
            }
        }
        finally
        {
            G_ConectaBD.Close();
        }
    }


    /// <summary>
    /// Only "" or exactly "0" gives false; for example "1" or "S" both give true.
    /// </summary>
    protected bool fn_Bool(string X)
    {
        if (X.Length == 0) { X = "0"; }
        if (X == "0")
            return false;

        return true;

    }
    protected void ddlRecon_SelectedIndexChanged(object sender, EventArgs e)
    {
       
        // Changing recognizer clears the current transaction before the new selection is stored.
        Session["SG_ntra"] = 0;
       	SG_nrec = string.Format("{0}", Session["SG_nrec"]);
       
        //y si esta cambiando el reconocedor...
        A2_AsigRecon2("quarimex$2013..dt_a$$_$selrec @p0", ddlRecon.SelectedValue);
        Session["SG_nrec"] = ddlRecon.SelectedValue;
      

        // The redirect path uses the prefix as the folder name and places the suffix before
        // "_k_inisel.aspx" in the page name.
        Response.Redirect("../" + L_prefijo + "/quarimex_" + L_subfijo +"_k_inisel.aspx");
    }
    protected void ddlmodulo_SelectedIndexChanged(object sender, EventArgs e)
    {
              
        Session["SG_ntra"] = 0;
        // Changing module also clears the transaction, then reloads the selection page, which
        // rebuilds the menu from the new SG_nmod.
        Session["SG_nmod"] = ddlmodulo.SelectedValue;

        Response.Redirect("quarimex_tra_k_inisel.aspx");
    }
    protected void lstmodulo_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Stores the ListItem object itself, not its text, under SG_nomt.
        Session["SG_nomt"] = lstmodulo.SelectedItem;
        Session["SG_ntra"] = lstmodulo.SelectedValue;
       
    }
    

     protected void Y0_Seg(string instruccionSQL, params object[] valores)
     {
         SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
         G_ConectaBD.Open();
         try
         {
             SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
             while (LeerFilas.Read())
             {
                 // The last row wins; if the query fails or returns nothing, LX_cusr and LX_cses
                 // stay empty, which triggers the redirect in Page_Load.
                 G_Columnas = string.Format("{0}ç{1}", LeerFilas[0], LeerFilas[1]);
                 G_Col = G_Columnas.Split('ç');
                 LX_cusr = G_Col[0];
                 LX_cses = G_Col[1];
                 
             }
         }
         catch (SqlException e)
         {
             lbltem.Text = "Error: en la lectura";
         }
         finally
         {
             G_ConectaBD.Close();
         }
       
     }



     /// <summary>
     /// Takes no parameters, so the command text is run as given. The first column goes to LX_body,
     /// and the second is kept in ViewState so K1_ColorBox can reapply it on postbacks.
     /// </summary>
     protected void K0_body(string instruccionSQL)
     {
         SqlCommand MostrarRegistros = new SqlCommand(instruccionSQL, G_ConectaBD);
         G_ConectaBD.Open();
         try
         {
             SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
             while (LeerFilas.Read())
             {
                 
                 G_Columnas = string.Format("{0}ç{1}", LeerFilas[0], LeerFilas[1]);
                 G_Col = G_Columnas.Split('ç');
                 LX_body = G_Col[0];
                 ViewState["LX_colorBox"] = G_Col[1];
             }
         }
         catch (SqlException e)
         {
             lbltem.Text = "Error: en la lectura";
         }
         finally
         {
             G_ConectaBD.Close();
         }

     }


     protected void X1_Doc(string instruccionSQL, params object[] valores)
     {
         SqlCommand MostrarRegistros = Comando(instruccionSQL, valores);
         G_ConectaBD.Open();
         try
         {
             SqlDataReader LeerFilas = MostrarRegistros.ExecuteReader();
             while (LeerFilas.Read())
             {
                 // Five columns map in order to VG_dflu, VG_norm, VG_man1, VG_man2 and VG_man3; if
                 // no row is read, the earlier session values remain.
                 G_Columnas = string.Format("{0}ç{1}ç{2}ç{3}ç{4}",
                     LeerFilas[0],
                     LeerFilas[1],
                     LeerFilas[2],
                     LeerFilas[3],
                     LeerFilas[4]);

                 G_Col = G_Columnas.Split('ç');
                 Session["VG_dflu"] = G_Col[0];
                 Session["VG_norm"] = G_Col[1];
                 Session["VG_man1"] = G_Col[2];
                 Session["VG_man2"] = G_Col[3];
                 Session["VG_man3"] = G_Col[4];
             }
         }
         catch (SqlException e)
         {
             lbltem.Text = "Error: en la lectura";
         }
         finally
         {
             G_ConectaBD.Close();
         }
     }

    /// <summary>
    /// Sends the session user number to the close-session procedure, then redirects to the exit
    /// page.
    /// </summary>
    protected void lnksalida_Click(object sender, EventArgs e)
    {
        
        SG_nusr = string.Format("{0}", Session["SG_nusr"]);
        
        lblInfo.Text = "hola:" + SG_nusr;
        A0_AsigSalid("quarimex$2013..dt_a$$_$dses @p0", SG_nusr);
        
        Response.Redirect("../quarimex_k_inisal.aspx");
       
   
    }


 /// <summary>
 /// Session values are copied into these string fields during a request; they are not kept between
 /// requests.
 /// </summary>
 string G_dato;
 string SG_nusr;
 string SG_nrec;
 string SG_nmod;
 string  SG_ntra;

 /// <summary>
 /// Set only by A2_AsigRecon2 and read when the recognizer-change redirect is built.
 /// </summary>
 string L_prefijo;
 string L_subfijo;


    // propios para seguridad
    string SEG_cusr;
    string SEG_cses;
    string G_Columnas;
}
