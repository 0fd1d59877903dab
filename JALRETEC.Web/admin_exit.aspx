<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_exit" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>退出</title></head>
<body><form id="form1" runat="server"></form></body>
</html>
