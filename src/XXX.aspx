<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__XXX" %>
<!DOCTYPE html>
<html>
<head><title>XXX</title></head>
<body>
 <form id="edi" runat="server">
  <asp:RadioButton ID="radAA" runat="server" Text="AA" />
  <asp:CheckBox ID="cheCCC" runat="server" Text="CCC" AutoPostBack="true" OnCheckedChanged="cheCCC_CheckedChanged" />
  <asp:CheckBox ID="cheDDD" runat="server" Text="DDD" />
  <input type="button" id="botabcd" value="abcd" runat="server" />
  <input type="button" id="boton2" value="boton2" runat="server" />
  <asp:Button ID="boton1" runat="server" Text="boton1" OnClick="boton1_Click" />
  <asp:Button ID="Button1" runat="server" Text="Button1" OnClick="Button1_Click" />
  <asp:TextBox ID="TextBox1" runat="server" />
  <asp:LinkButton ID="lnkabcd" runat="server" Text="abcd" />
 </form>
</body>
</html>
