<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_otherTypeAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= str %></title></head>
<body>
<form id="form1" runat="server">
    <h3><%= str %></h3>
    <p>分类名称：<asp:TextBox ID="txttypename" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
