<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_messageReply" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>回复留言</title></head>
<body>
<form id="form1" runat="server">
    <h3>回复留言</h3>
    <p><%= message.userName %>（<%= message.Phone %>，<%= message.Addtime %>）：</p>
    <pre><%= HttpUtility.HtmlEncode(message.Content) %></pre>
    <p>回复：<br /><asp:TextBox ID="txtcontent" runat="server" TextMode="MultiLine" Rows="5" Columns="50" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="回复" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
