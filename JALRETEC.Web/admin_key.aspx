<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_key" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>关键字</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加/修改关键字</h3>
    <p>关键字：<asp:TextBox ID="txtkeyname" runat="server" /></p>
    <p>链接：<asp:TextBox ID="txturl" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
