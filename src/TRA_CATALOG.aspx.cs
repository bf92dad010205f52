/*
 * Pop-up picker that lists catalogue entries from SQL Server in a list box and pages through them;
 * double-clicking an entry writes its value into a field of the opener window's form1 and closes
 * the window. Page_Load reads the catalogue number and filters from the query string, normalizes
 * them with Sql_Numero and Sql_Texto, loads the title through X1_Nombre and builds the client
 * script in G_scrip. The current page lives in ViewState["SV_npag"]. Each navigation handler
 * changes it, then calls X0_LisCata to fill the list and X0_CataMax to put the page count in
 * X_maxp, which lbltem then shows.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class t__quarimex_tra_catalog : System.Web.UI.Page
{
  /// <summary>
  /// Built from the G_DatosBD app setting; the reader methods share this one connection and each
  /// opens and closes it, so their calls cannot overlap.
  /// </summary>
  SqlConnection G_ConectaBD = new SqlConnection (System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);

  /// <summary>
  /// Already wrapped in quotes, so it is appended as the last argument of every command text with
  /// no further quoting.
  /// </summary>
  string G_Clave = "'YOUR_SP_KEY'";

  string   G_nombre = "";

  /// <summary>
  /// Scratch array; each reader method replaces it with the result of Split before reading from it.
  /// </summary>
  string[] G_Col    = new string [10];

  /// <summary>
  /// Holds one row's columns joined with 'ç' until Split separates them again.
  /// </summary>
  private string G_Columnas;

  /// <summary>
  /// X_maxp holds the page count as text, as last read by X0_CataMax; it stays empty if that read
  /// returns no rows.
  /// </summary>
  private string X_npag = "";
  private string X_maxp = "";

  /// <summary>
  /// Previous page number computed in imbatra_Click before clamping.
  /// </summary>
  private int    N_npag;

  /// <summary>
  /// Catalogue number from e_ncat, reduced by Sql_Numero to a plain integer or "0".
  /// </summary>
  private string l_ncat = "";

  /// <summary>
  /// Public so the page markup can read it; Page_Load fills slots 1 to 8 with the lines of the
  /// fn_cata script.
  /// </summary>
  public string[] G_scrip = new string[10];

  /// <summary>
  /// Extra filters from e_xcont, e_xnam and e_xval; the first goes through Sql_Numero, the other
  /// two through Sql_Texto.
  /// </summary>
  private string L_xcont = "";
  private string L_xnam  = "";
  private string L_xval  = "";

  /// <summary>
  /// Name of the opener form field that receives the picked value; set to "X" when the query string
  /// omits it.
  /// </summary>
  private string e_napl;

  /// <summary>
  /// Gives both link buttons image markup that swaps between the -1 and -2 pictures on mouse over
  /// and out.
  /// </summary>
  protected void Page_Init(object sender, EventArgs e)
  {
   lnk_clave.Text = "<img src=\"../$mu/cns_clave-1.gif\"  border=\"0\" onmouseover='src=\"../$mu/cns_clave-2.gif\"' onmouseout='src=\"../$mu/cns_clave-1.gif\"'/>";
   lnk_desc .Text = "<img src=\"../$mu/cns_desc-1.gif\"  border=\"0\" onmouseover='src=\"../$mu/cns_desc-2.gif\"' onmouseout='src=\"../$mu/cns_desc-1.gif\"'/>";
  }

  protected void Page_Load(object sender, EventArgs e)
  {
   // A double-click passes the list box's selected value to fn_cata, the client function emitted
   // from G_scrip.
   liscata.Attributes.Add("ondblclick","fn_cata(document.getElementById('liscata').value)");

   // String.Format turns a missing (null) query value into an empty string, so the Length check
   // below never meets a null.
   e_napl = String.Format("{0}" ,Request.QueryString["e_napl"]);

   if (e_napl.Length.Equals(0)) { e_napl = "X"; }
  

   l_ncat = String.Format("{0}" ,Request.QueryString["e_ncat"]);
   if (l_ncat.Length.Equals(0)) { l_ncat = "0"; }

   L_xcont = String.Format("{0}" ,Request.QueryString["e_xcont"]);
   if (L_xcont.Length.Equals(0)) { L_xcont = "0"; }

   L_xnam = String.Format("{0}" ,Request.QueryString["e_xnam"]);
   if (L_xnam.Length.Equals(0)) { L_xnam = "0"; }

   L_xval = String.Format("{0}" ,Request.QueryString["e_xval"]);
   if (L_xval.Length.Equals(0)) { L_xval = "0"; }

   // Non-numeric input becomes "0": for example, "12a" gives "0" and "25" gives "25".
   l_ncat  = Sql_Numero (l_ncat);
   L_xcont = Sql_Numero (L_xcont);
   L_xnam  = Sql_Texto (L_xnam);
   L_xval  = Sql_Texto (L_xval);

   // Shows the list command text. On the first request ViewState["SV_npag"] is still null, so the
   // page slot is empty; on postbacks it holds the page from the previous request.
   Label1.Text = "quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave;

   // X1_Nombre leaves the first column of the last returned row in G_nombre, which the title line
   // then uses.
   X1_Nombre("quarimex$2013..dt_e$$_$cat_sel_cat " + l_ncat + "," + G_Clave);
   Header.Title = "Catalogo .- " + G_nombre;

   G_scrip[1] = "<script language='JavaScript'> \n";

   G_scrip[2] = "<!-- \n";

   G_scrip[3] = "function fn_cata(e_val) { \n";
   // JavaScriptStringEncode with true adds the surrounding double quotes and escapes the name, so
   // "X" becomes form1["X"].
   G_scrip[4] = " window.opener.form1[" + HttpUtility.JavaScriptStringEncode (e_napl, true) + "].value=e_val;\n";
   G_scrip[5] = " self.close(); \n";
   G_scrip[6] = " }\n";

   G_scrip[7] = "--> \n";

   G_scrip[8] = "</script> \n";

   // Evaluates the page's binding expressions, so it has to run after G_scrip is filled.
   DataBind();

   // Only the first request loads page 1 here; on postbacks the list and label are left to the
   // click handlers.
   if (!IsPostBack)
     {
      ViewState ["SV_npag"] = 1;
      X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval +
                  "'," + G_Clave);
      X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
      // For example "Pagina 1 de 5" when X0_CataMax read 5.
      lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
     }
  }

  /// <summary>
  /// A new search restarts at page 1 with the current search text and rows-per-page value.
  /// </summary>
  protected void imgbusc_Click(object sender, ImageClickEventArgs e)
    {
     ViewState["SV_npag"] = 1;
      X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval +
                  "'," + G_Clave);
     X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
     lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
    }

  /// <summary>
  /// Jumps to the first page with the same command texts as a new search.
  /// </summary>
  protected void imbtope_Click(object sender, ImageClickEventArgs e)
    {
      ViewState["SV_npag"] = 1;
      X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
      X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
      lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
    }

  /// <summary>
  /// Goes back one page. For example, page 3 becomes 2, while page 1 gives 0, which is below 1, so
  /// the page stays 1.
  /// </summary>
  protected void imbatra_Click(object sender, ImageClickEventArgs e)
    {
     X_npag = String.Format("{0}" ,ViewState["SV_npag"]);
     N_npag = Convert.ToInt32 (X_npag) - 1;
     if (N_npag < 1) { ViewState["SV_npag"] = 1; }
     else            { ViewState["SV_npag"] = N_npag; }

        X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," +
                    G_Clave);
        X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
        lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
    }

  /// <summary>
  /// Goes forward one page and clamps to the count. For example, page 5 of 5 becomes 6, which
  /// exceeds X_maxp, so the page is set back to "5". That value is stored as text, and
  /// Convert.ToInt32 reads it on the next click.
  /// </summary>
  protected void imbadel_Click(object sender, ImageClickEventArgs e)
    {
     X_npag = String.Format("{0}" ,ViewState["SV_npag"]);
     ViewState["SV_npag"] = Convert.ToInt32 (X_npag) + 1;

     // Reads the count before the comparison below, so the clamp uses the current search and
     // filters.
     X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);

     X_npag = String.Format("{0}" ,ViewState["SV_npag"]);
     if (Convert.ToInt32(X_npag) > Convert.ToInt32(X_maxp)) { ViewState["SV_npag"] = X_maxp; }

        X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
        lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
    }

  /// <summary>
  /// Reads the count first, because the last page number is that count.
  /// </summary>
  protected void imbfondo_Click(object sender, ImageClickEventArgs e)
    {
     X0_CataMax ("quarimex$2013..dt_e$$_$cat_sel_max " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
     ViewState["SV_npag"] = X_maxp;
     X0_LisCata ("quarimex$2013..dt_e$$_$cat_sel " + l_ncat + ",'" + Sql_Texto (txtbusc.Text) + "'" + "," + ViewState ["SV_npag"] + "," + Sql_Numero (txtrxp.Text) + "," + L_xcont + ",'" + L_xnam + "','" + L_xval + "'," + G_Clave);
     lbltem.Text = "Pagina " + ViewState["SV_npag"] + " de " + X_maxp;
    }

  /// <summary>
  /// Clears the list, then adds one item per row, with column 0 as the value and column 1 as the
  /// text. On a SqlException it writes an error text to lbltem, and items read before the failure
  /// stay in the list.
  /// </summary>
  protected void X0_LisCata (string instruccionSQL)
    {
     liscata.Items.Clear ();
     SqlCommand comando = new SqlCommand (instruccionSQL ,G_ConectaBD);
        G_ConectaBD.Open ();

     try
       {
         SqlDataReader Reader = comando.ExecuteReader ();
         while (Reader.Read())
          {
           ListItem items = new ListItem ();
           G_Columnas = String.Format("{0}ç{1}" ,Reader[0] ,Reader[1]);
           G_Col = G_Columnas.Split ('ç');

           items.Value = G_Col [0];
           items.Text  = G_Col [1];

           liscata.Items.Add (items);
          }
       }

     catch (SqlException)
           {
            lbltem.Text = "Error: en el reconocedor";
           }

     finally
       {
            // Closing here releases the shared connection for the next reader call in the same
            // request, whether or not the read succeeded.
            G_ConectaBD.Close();
       }
    }

  /// <summary>
  /// Keeps column 0 of the last returned row in X_maxp as text.
  /// </summary>
  protected void X0_CataMax (string instruccionSQL)
    {
     SqlCommand comando = new SqlCommand (instruccionSQL ,G_ConectaBD);
        G_ConectaBD.Open ();

     try
       {
         SqlDataReader Reader = comando.ExecuteReader ();
         while (Reader.Read())
          {
           G_Columnas = String.Format("{0}ç" ,Reader[0]);
           G_Col = G_Columnas.Split ('ç');

           X_maxp  = G_Col [0];
          }
       }

     catch (SqlException)
           {
            lbltem.Text = "Error: en la lectura";
           }

     finally
       {
            G_ConectaBD.Close();
       }
    }

  /// <summary>
  /// Keeps column 0 of the last returned row in G_nombre for the page title.
  /// </summary>
  protected void X1_Nombre (string instruccionSQL)
    {
     SqlCommand comando = new SqlCommand (instruccionSQL ,G_ConectaBD);
        G_ConectaBD.Open ();

     try
       {
         SqlDataReader Reader = comando.ExecuteReader ();
         while (Reader.Read())
          {
           G_Columnas = String.Format("{0}ç" ,Reader[0]);
           G_Col = G_Columnas.Split ('ç');

           G_nombre  = G_Col [0];
          }
       }

     catch (SqlException)
           {
            lbltem.Text = "Error: en la lectura";
           }

     finally
       {
            G_ConectaBD.Close();
       }
    }

  /// <summary>
  /// A null becomes "" and each single quote is doubled, so O'Neil becomes O''Neil and the value
  /// stays inside its quoted literal.
  /// </summary>
  private string Sql_Texto (string valor)
    {
     return String.Format("{0}" ,valor).Replace("'" ,"''");
    }

  /// <summary>
  /// Returns the parsed long as text. Empty, non-numeric or out-of-range input such as "" or "abc"
  /// gives "0".
  /// </summary>
  private string Sql_Numero (string valor)
    {
     long numero;
     if (long.TryParse (valor ,out numero)) { return numero.ToString (); }
     return "0";
    }

  /// <summary>
  /// Empty handlers; the links only carry the images set in Page_Init.
  /// </summary>
  protected void lnk_clave_Click(object sender, EventArgs e)
  {
  }
  protected void lnk_desc_Click(object sender, EventArgs e)
  {
  }
}
