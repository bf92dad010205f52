/*
 * Reads user, module and operation values from session and sends them in one command, then
 * redirects to quarimex_tra_cmpfrm.aspx, so the page renders nothing itself. A0_Exec stores the
 * command's result in G_String, which Page_Load does not read.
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

public partial class t__quarimex_tra_xcmpins : System.Web.UI.Page
{
 SqlConnection G_ConectaBD = new SqlConnection (System.Configuration.ConfigurationManager.AppSettings["G_DatosBD"]);

 string G_Clave = "'YOUR_SP_KEY'";

 string G_String;

 string[] G_Col = new string[10];

 private string G_Columnas;

 private string LX_archi1;
 private string LX_sql;
 private string LX_nusr;
 private string LX_nmod;
 private string LX_ntra;
 private string LX_ntop;
 private string LX_nope1;
 private string LX_sta1;
 private string LX_sta2;
 private string LX_sta3;
 private string LX_xreg;

 protected void Page_Load(object sender, EventArgs e)
   {
    LX_nusr = String.Format("{0}" ,Session["SG_nusr"]);
    LX_nmod = String.Format("{0}" ,Session["SG_nmod"]);
    LX_ntra = String.Format("{0}" ,Session["SG_ntra"]);
    LX_ntop = String.Format("{0}" ,Session["SG_ntop"]);
    LX_nope1 = String.Format("{0}" ,Session["SG_nope1"]);
    LX_archi1 = String.Format("{0}" ,Session["SG_archi1"]);
    LX_xreg = String.Format("{0}" ,Session["SG_xreg"]);
    // Removes one trailing comma, for example "4,7," becomes "4,7"; without one, "::" stays on the
    // end.
    LX_xreg = LX_xreg + "::";
    LX_xreg = LX_xreg.Replace(",::" ,"");

    // The numeric session values go unquoted. LX_nope1 and LX_archi1 are joined with "|" into one
    // quoted argument, and LX_xreg forms another, each with its quotes doubled.
    A0_Exec ("quarimex$2013..dt_t$_t$i " + LX_nusr + "," + LX_nmod + "," + LX_ntra + "," + LX_ntop + ",'" + LX_nope1.Replace("'" ,"''") + "|" + LX_archi1.Replace("'" ,"''") + "','" + LX_xreg.Replace("'" ,"''") + "'," + G_Clave);
    Response.Redirect ("quarimex_tra_cmpfrm.aspx");
   }

 /// <summary>
 /// Same reader as elsewhere: keeps column 0 of the last row and closes the connection in finally.
 /// </summary>
 protected void A0_Exec (string instruccionSQL)
    {
     SqlCommand comando = new SqlCommand (instruccionSQL ,G_ConectaBD);
        G_ConectaBD.Open ();

     try
       {
         SqlDataReader Reader = comando.ExecuteReader ();
         while (Reader.Read())
              {
               G_String = String.Format("{0}" ,Reader[0]);
              }
       }

     finally
       {
        G_ConectaBD.Close();
       }
    }
}
