<%-- Stand-in for the sign-in and the pages that choose the operation, which lie outside this part:
     copies each SG_* value of the query string into the session, then goes to e_dest. --%>
<%@ Page Language="C#" %>
<script runat="server">
 protected void Page_Load(object sender, EventArgs e)
   {
    foreach (string LX_clave in Request.QueryString.AllKeys)
       {
        if (LX_clave != null && LX_clave.StartsWith("SG_")) { Session[LX_clave] = Request.QueryString[LX_clave]; }
       }
    Response.Redirect(Request.QueryString["e_dest"]);
   }
</script>
