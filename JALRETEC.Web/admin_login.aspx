<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_login" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>管理员登录</title></head>
<body>
<form id="loginForm" runat="server">
    <h2>JALRETEC CMS 管理员登录</h2>
    <p>用户名：<input type="text" name="txtname" /></p>
    <p>密　码：<input type="password" name="txtpwd" /></p>
    <p><input type="submit" name="btnLogin" value="登录" /></p>
    <p id="logMsg" runat="server"></p>
    <div id="copyright" runat="server"></div>
</form>
</body>
</html>
