<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_editAdmin" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改资料</title></head>
<body>
<form id="form1" runat="server">
    <h3>修改资料</h3>
    <p>QQ：<asp:TextBox ID="txtqq" runat="server" /></p>
    <p>电话：<asp:TextBox ID="txtphone" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
