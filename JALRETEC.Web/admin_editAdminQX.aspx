<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_editAdminQX" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>权限设置</title></head>
<body>
<form id="form1" runat="server">
    <h3>权限设置</h3>
    <div id="divsafe" runat="server"></div>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
