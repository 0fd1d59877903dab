<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_linkAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>友情链接</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加/修改友情链接</h3>
    <p>分类：<asp:DropDownList ID="ddltype" runat="server" /></p>
    <p>网站名称：<asp:TextBox ID="txtWebName" runat="server" /></p>
    <p>网址：<asp:TextBox ID="txturl" runat="server" /></p>
    <p>QQ：<asp:TextBox ID="txtqq" runat="server" /></p>
    <p>简介：<asp:TextBox ID="txtintro" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
