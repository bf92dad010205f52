<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_inisel" %>
<!DOCTYPE html>
<html>
<head><title></title></head>
<body>
</body>
</html>
