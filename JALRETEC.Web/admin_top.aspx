<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_top" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>JALRETEC CMS</title></head>
<body>
    <b>JALRETEC CMS 管理中心</b>&nbsp;&nbsp;<asp:Literal ID="lbCurUser" runat="server" /><asp:Literal ID="lbTopStr" runat="server" />
    &nbsp;&nbsp;<a href="/index.aspx" target="_blank">网站首页</a> | <a href="admin_main1.aspx" target="main">后台首页</a> | <a href="admin_exit.aspx" target="_top">退出</a>
</body>
</html>
