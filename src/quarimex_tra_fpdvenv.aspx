<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_fpdvenv" %>
<!DOCTYPE html>
<html>
<head><title>Envio con factura</title></head>
<body <%# LX_body %>>
 <form id="form1" runat="server">
  <asp:Table ID="tab_a1" runat="server">
   <asp:TableRow ID="R_a1_1" runat="server"><asp:TableCell ID="C_ba1_1" runat="server"><asp:Image ID="Image2" runat="server" AlternateText="Envio con factura" /></asp:TableCell></asp:TableRow>
  </asp:Table>
  <asp:Table ID="tab_a2" runat="server">
   <asp:TableRow ID="R_a2_1" runat="server">
    <asp:TableCell ID="C_a2_1" runat="server"><asp:LinkButton ID="lnkmenu" runat="server" OnClick="lnkmenu_Click" /></asp:TableCell>
    <asp:TableCell ID="c_a2_3" runat="server"><asp:LinkButton ID="lnkregr" runat="server" OnClick="lnkregr_Click" /></asp:TableCell>
    <asp:TableCell ID="C_a2_11" runat="server"><asp:LinkButton ID="lnkacce" runat="server" OnClick="lnkacce_Click" /></asp:TableCell>
    <asp:TableCell ID="C_a2_12" runat="server"><asp:LinkButton ID="lnkelim" runat="server" OnClick="lnkelim_Click" /></asp:TableCell>
   </asp:TableRow>
  </asp:Table>
  <asp:Table ID="tab_b3" runat="server">
   <asp:TableRow ID="R_b3_1" runat="server">
    <asp:TableCell ID="C_b3_1" runat="server"><asp:Label ID="lbltran" runat="server" /></asp:TableCell>
    <asp:TableCell ID="C_b3_2" runat="server"><asp:Label ID="lbloper" runat="server" /></asp:TableCell>
   </asp:TableRow>
  </asp:Table>
  <asp:Table ID="T_A" runat="server">
   <asp:TableRow ID="TableRow2" runat="server">
    <asp:TableCell ID="TableCell2" runat="server"><asp:Label ID="lblemp" runat="server" /></asp:TableCell>
    <asp:TableCell ID="TableCell3" runat="server" />
    <asp:TableCell ID="TableCell4" runat="server" />
    <asp:TableCell ID="TableCell5" runat="server" />
   </asp:TableRow>
  </asp:Table>
  <asp:Table ID="Table2" runat="server">
   <asp:TableRow ID="TableRow1" runat="server"><asp:TableCell ID="TableCell1" runat="server">Formatos</asp:TableCell></asp:TableRow>
   <asp:TableRow ID="TableRow3" runat="server"><asp:TableCell ID="TableCell7" runat="server"><asp:ListBox ID="lstseg" runat="server" Rows="8" OnSelectedIndexChanged="lstseg_SelectedIndexChanged" /></asp:TableCell></asp:TableRow>
  </asp:Table>
  <asp:Label ID="Label1" runat="server" />
 </form>
</body>
</html>
