<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_pageAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>单页</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加/修改单页</h3>
    <p>标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
    <p>简介：<asp:TextBox ID="txtintro" runat="server" TextMode="MultiLine" /></p>
    <p>内容：<br /><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="12" Columns="80" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
