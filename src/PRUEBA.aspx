<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__PRUEBA" %>
<!DOCTYPE html>
<html>
<head><title>Prueba</title></head>
<body>
 <asp:Label ID="Label1" runat="server" />
</body>
</html>
