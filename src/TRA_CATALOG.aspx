<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_catalog" %>
<!DOCTYPE html>
<html>
<head runat="server">
 <title></title>
 <%# G_scrip[1] + G_scrip[2] + G_scrip[3] + G_scrip[4] + G_scrip[5] + G_scrip[6] + G_scrip[7] + G_scrip[8] %>
</head>
<body>
 <form id="form1" runat="server">
  <asp:TextBox ID="txtbusc" runat="server" />
  <asp:ImageButton ID="imgbusc" runat="server" AlternateText="Buscar" OnClick="imgbusc_Click" /><br />
  <asp:LinkButton ID="lnk_clave" runat="server" OnClick="lnk_clave_Click" />
  <asp:LinkButton ID="lnk_desc" runat="server" OnClick="lnk_desc_Click" /><br />
  <asp:ListBox ID="liscata" runat="server" Rows="10" Width="380" /><br />
  <asp:ImageButton ID="imbtope" runat="server" AlternateText="|&lt;" OnClick="imbtope_Click" />
  <asp:ImageButton ID="imbatra" runat="server" AlternateText="&lt;" OnClick="imbatra_Click" />
  <asp:ImageButton ID="imbadel" runat="server" AlternateText="&gt;" OnClick="imbadel_Click" />
  <asp:ImageButton ID="imbfondo" runat="server" AlternateText="&gt;|" OnClick="imbfondo_Click" />
  Renglones <asp:TextBox ID="txtrxp" runat="server" Text="5" Columns="3" /><br />
  <asp:Label ID="lbltem" runat="server" /><br />
  <asp:Label ID="Label1" runat="server" Visible="false" EnableViewState="false" />
 </form>
</body>
</html>
