<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_main1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>后台首页</title></head>
<body>
    <h3>系统信息</h3>
    <p><asp:Literal ID="SysInfo" runat="server" /></p>
    <p>授权状态：<asp:Literal ID="lblCopyright" runat="server" /></p>
    <p>您的权限：<asp:Literal ID="lblquanxian" runat="server" /></p>
    <h3>发布文章最多的管理员</h3>
    <asp:DataList ID="myDL" runat="server">
        <ItemTemplate><%# Eval("userName") %>：<%# Eval("addcount") %> 篇</ItemTemplate>
    </asp:DataList>
    <h3>最近登录的管理员</h3>
    <asp:DataList ID="logsDL" runat="server">
        <ItemTemplate><%# Eval("userName") %>：<%# Eval("lasttime") %>（<%# Eval("lastip") %>）</ItemTemplate>
    </asp:DataList>
    <p><asp:Literal ID="CopyRight" runat="server" /></p>
</body>
</html>
