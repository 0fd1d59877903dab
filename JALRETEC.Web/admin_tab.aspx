<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_tab" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑标签</title></head>
<body>
<form id="form1" runat="server">
    <h3>编辑标签</h3>
    <p>标签名称：<asp:TextBox ID="txttabname" runat="server" /> <asp:CheckBox ID="CheckBox1" runat="server" Text="热门" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
