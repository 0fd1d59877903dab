<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.message" %>
<%@ Register TagPrefix="uc" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc" TagName="foot" Src="foot.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>在线留言</title></head>
<body>
<form id="form1" runat="server">
    <uc:top ID="headContent1" runat="server" />
    <h2>在线留言</h2>
    <p>姓名：<asp:TextBox ID="txtusername" runat="server" /></p>
    <p>电话：<asp:TextBox ID="txtphone" runat="server" /></p>
    <p>QQ：<asp:TextBox ID="txtqq" runat="server" /></p>
    <p>内容：<asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="50" /></p>
    <p>验证码：<asp:TextBox ID="txtNumber" runat="server" Width="60" /> <img src="CheckCode.aspx" alt="验证码" onclick="this.src='CheckCode.aspx?'+Math.random()" /></p>
    <p><asp:Button ID="Button1" runat="server" Text="提交留言" OnClick="Button1_Click" /></p>
    <uc:foot ID="footControl1" runat="server" />
</form>
</body>
</html>
