<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_pdvenc" %>
<!DOCTYPE html>
<html>
<head>
 <title>Punto de venta</title>
 <script type="text/javascript">
  function fn_catalog(ncat, campo) {
   window.open('TRA_CATALOG.aspx?e_ncat=' + ncat + '&e_napl=' + encodeURIComponent(campo.name), 'catalogo', 'width=420,height=480,scrollbars=yes');
  }
  function fn_execamb() {
   var campo = document.getElementById('txtcamb');
   campo.value = (parseFloat(campo.value) || 0).toFixed(2);
  }
  function fn_exepdv() {
   document.getElementById('form1').submit();
  }
 </script>
</head>
<body <%# LX_body %>>
 <form id="form1" runat="server">
  <asp:Table ID="tab_b3" runat="server">
   <asp:TableRow ID="R_b3_1" runat="server"><asp:TableCell ID="C_b3_1" runat="server"><asp:Label ID="lbltran" runat="server" /></asp:TableCell></asp:TableRow>
   <asp:TableRow ID="R_b3_2" runat="server"><asp:TableCell ID="C_b3_2" runat="server"><asp:Label ID="lbloper" runat="server" /></asp:TableCell></asp:TableRow>
  </asp:Table>
  <asp:Table ID="tab_a1" runat="server">
   <asp:TableRow ID="R_a1_1" runat="server">
    <asp:TableCell ID="C_a1_1" runat="server"><asp:LinkButton ID="lnkmenu" runat="server" OnClick="lnkmenu_Click" /></asp:TableCell>
    <asp:TableCell ID="C_a1_2" runat="server"><asp:LinkButton ID="lnkenvi" runat="server" OnClick="lnkenvi_Click" /></asp:TableCell>
    <asp:TableCell ID="C_a1_3" runat="server">Cambio <asp:TextBox ID="txtcamb" runat="server" /></asp:TableCell>
    <asp:TableCell ID="C_a1_4" runat="server">Cantidad <asp:TextBox ID="txtcant" runat="server" /></asp:TableCell>
    <asp:TableCell ID="C_a1_5" runat="server">Codigo <asp:TextBox ID="txtcbar" runat="server" /></asp:TableCell>
   </asp:TableRow>
  </asp:Table>
  <asp:Table ID="tab_a3" runat="server">
   <asp:TableRow ID="R_a3_1" runat="server">
    <asp:TableCell ID="C_a3_2" runat="server" />
    <asp:TableCell ID="C_a3_3" runat="server"><asp:CheckBox ID="chkfact" runat="server" Text="Factura" AutoPostBack="true" OnCheckedChanged="chkfact_CheckedChanged" /></asp:TableCell>
    <asp:TableCell ID="C_a3_4" runat="server"><asp:RadioButton ID="radpefe" runat="server" GroupName="pago" Text="Efectivo" AutoPostBack="true" OnCheckedChanged="radpefe_CheckedChanged" /></asp:TableCell>
    <asp:TableCell ID="C_a3_5" runat="server"><asp:RadioButton ID="radptar" runat="server" GroupName="pago" Text="Tarjeta" AutoPostBack="true" OnCheckedChanged="radptar_CheckedChanged" /></asp:TableCell>
    <asp:TableCell ID="C_a3_6" runat="server"><asp:RadioButton ID="radpche" runat="server" GroupName="pago" Text="Cheque" AutoPostBack="true" OnCheckedChanged="radpche_CheckedChanged" /></asp:TableCell>
    <asp:TableCell ID="C_a3_7" runat="server"><asp:Label ID="Label1" runat="server" /></asp:TableCell>
   </asp:TableRow>
  </asp:Table>
 </form>
</body>
</html>
