<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_systemConfig" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>系统设置</title></head>
<body>
<form id="form1" runat="server">
    <h3>系统设置</h3>
    <p>网站名称：<asp:TextBox ID="txtWebname" runat="server" /></p>
    <p>网站域名：<asp:TextBox ID="txtDoname" runat="server" /></p>
    <p>首页标题：<asp:TextBox ID="txtTitle" runat="server" /></p>
    <p>关键字：<asp:TextBox ID="txtKeywords" runat="server" /></p>
    <p>描述：<asp:TextBox ID="txtDescription" runat="server" /></p>
    <p>简介：<asp:TextBox ID="txtintro" runat="server" TextMode="MultiLine" /></p>
    <p>底部版权：<asp:TextBox ID="txtDowncopyright" runat="server" TextMode="MultiLine" /></p>
    <p><asp:CheckBox ID="chbisRewrite" runat="server" Text="静态地址（news_N.html）" /></p>
    <p>Logo图片：<asp:TextBox ID="txtlogo" runat="server" /></p>
    <p>水印图片：<asp:TextBox ID="txtWaterurl" runat="server" /></p>
    <p>水印位置：<asp:DropDownList ID="ddlwaterposition" runat="server">
        <asp:ListItem Value="0" Text="不加水印" />
        <asp:ListItem Value="1" Text="左上" />
        <asp:ListItem Value="2" Text="右上" />
        <asp:ListItem Value="3" Text="左下" />
        <asp:ListItem Value="4" Text="右下" />
        <asp:ListItem Value="5" Text="居中" />
    </asp:DropDownList></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
