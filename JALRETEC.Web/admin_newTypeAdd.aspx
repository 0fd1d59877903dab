<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_newTypeAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>文章分类</title></head>
<body>
<form id="form1" runat="server">
    <h3>文章分类</h3>
    <p>上级分类：<asp:DropDownList ID="ddltype" runat="server" /></p>
    <p>分类名称：<asp:TextBox ID="txttypename" runat="server" /></p>
    <p>页面标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
    <p>关键字：<asp:TextBox ID="txtKeywords" runat="server" /></p>
    <p>描述：<asp:TextBox ID="txtDescription" runat="server" TextMode="MultiLine" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
