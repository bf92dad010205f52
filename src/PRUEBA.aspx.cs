/*
 * On every load, sets Label1 to the greeting text followed by the result of
 * fn_tra_prep_batch.Es_Batch for the code "F107".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class t__PRUEBA : System.Web.UI.Page
{
 FunTra_prep_Batch fn_tra_prep_batch = new FunTra_prep_Batch();

 protected void Page_Load(object sender, EventArgs e)
 {
  Label1.Text = "Hola:" + fn_tra_prep_batch.Es_Batch ("F107");
 }
}
