<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_voteCAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加选项</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加选项</h3>
    <p>选项：<asp:TextBox ID="txttitle" runat="server" /></p>
    <p>票数：<asp:TextBox ID="txtcount" runat="server" Text="0" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="添加" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
