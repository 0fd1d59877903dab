<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_ad" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>幻灯</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加/修改幻灯</h3>
    <p>分类：<asp:DropDownList ID="ddltype" runat="server" /></p>
    <p>标题：<asp:TextBox ID="txttitle" runat="server" /></p>
    <p>链接：<asp:TextBox ID="txturl" runat="server" /></p>
    <p>图片：<asp:TextBox ID="txtimg" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
