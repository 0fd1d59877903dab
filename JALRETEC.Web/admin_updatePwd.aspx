<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_updatePwd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改密码</title></head>
<body>
<form id="form1" runat="server">
    <h3>修改密码</h3>
    <table id="t1" runat="server">
        <tr><td>原密码：</td><td><asp:TextBox ID="txtpwd1" runat="server" TextMode="Password" /></td></tr>
        <tr><td>新密码：</td><td><asp:TextBox ID="txtpwd2" runat="server" TextMode="Password" /></td></tr>
        <tr><td>重复新密码：</td><td><asp:TextBox ID="txtpwd3" runat="server" TextMode="Password" /></td></tr>
    </table>
    <table id="td2" runat="server">
        <tr><td>新密码：</td><td><asp:TextBox ID="txtpwd4" runat="server" TextMode="Password" /></td></tr>
        <tr><td>重复新密码：</td><td><asp:TextBox ID="txtpwd5" runat="server" TextMode="Password" /></td></tr>
    </table>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
