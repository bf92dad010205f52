<%@ Page Language="C#" AutoEventWireup="true" Inherits="t__quarimex_tra_video" %>
<!DOCTYPE html>
<html>
<head><title>Video</title></head>
<body>
 <video id="video" controls="controls" autoplay="autoplay" src="<%# HttpUtility.HtmlAttributeEncode(LX_video) %>"></video>
</body>
</html>
