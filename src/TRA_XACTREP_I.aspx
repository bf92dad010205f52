<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_xactrep_i" %>
<!DOCTYPE html>
<html>
<head><title>Reporte de actividad</title></head>
<body <%# LX_body %>>
</body>
</html>
