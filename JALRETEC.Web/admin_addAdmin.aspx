<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_addAdmin" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加管理员</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加管理员</h3>
    <p>用户名：<asp:TextBox ID="txtusername" runat="server" /></p>
    <p>密码：<asp:TextBox ID="txtPWD" runat="server" TextMode="Password" /></p>
    <p>重复密码：<asp:TextBox ID="txtPWD1" runat="server" TextMode="Password" /></p>
    <p>QQ：<asp:TextBox ID="txtqq" runat="server" /></p>
    <p>电话：<asp:TextBox ID="txtphone" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="添加" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
