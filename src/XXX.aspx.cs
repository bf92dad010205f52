/*
 * Trial page that attaches client-side alerts showing radio and checkbox states, fills a text box
 * and sets a button background image. Its server handlers hide Button1 or toggle TextBox1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class t__XXX : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
 botabcd.Attributes.Add("onClick","alert(document.edi.radAA.checked);");
 boton2.Attributes.Add("onClick","alert(document.edi.cheCCC.checked+':'+document.edi.cheDDD.checked);");
 TextBox1.Text = "Hola Ramon" ;
 Button1.Attributes.Add("style","background:url(../$mu/ZB_barrdsy4.gif);");
 lnkabcd.Attributes.Add("onClick","alert('boton link');");
    }
    protected void boton1_Click(object sender, EventArgs e)
    {
        Button1.Visible = false;
    }
    protected void cheCCC_CheckedChanged(object sender, EventArgs e)
    {
        // Checking cheCCC hides TextBox1, and unchecking shows it again.
        if (cheCCC.Checked == true)  { TextBox1.Visible = false; }
        else                         { TextBox1.Visible = true;  }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
}
