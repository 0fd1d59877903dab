<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_NewsAdd" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>文章</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加/修改文章</h3>
    <p><asp:Label ID="lblinfo" runat="server" ForeColor="Red" /></p>
    <p>分类：<asp:DropDownList ID="ddltype" runat="server" />
        <asp:CheckBox ID="chbhot" runat="server" Text="热点" /> <asp:CheckBox ID="chbred" runat="server" Text="标红" /> <asp:CheckBox ID="chbdown" runat="server" Text="下载远程图片" /></p>
    <p>标题：<asp:TextBox ID="txttitle" runat="server" Columns="60" /></p>
    <p>标题图片：<asp:TextBox ID="txtimg" runat="server" /> <a id="aimg" runat="server" target="_blank">查看</a></p>
    <p>内容：<br /><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="12" Columns="80" /></p>
    <p>简介：<asp:TextBox ID="txtintro" runat="server" TextMode="MultiLine" Columns="60" /></p>
    <p>标签（逗号分隔）：<asp:TextBox ID="txttab" runat="server" /></p>
    <p>作者：<asp:TextBox ID="txtauthor" runat="server" /> 来源：<asp:TextBox ID="txtsource" runat="server" /></p>
    <p>点击数：<asp:TextBox ID="txtclickcount" runat="server" Text="0" /> 发布时间：<asp:TextBox ID="txtaddtime" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
