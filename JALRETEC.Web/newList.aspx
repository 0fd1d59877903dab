<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.newList" %>
<%@ Register TagPrefix="uc" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc" TagName="foot" Src="foot.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= newType.typename %> - <%= sys.Webname %></title></head>
<body>
<form id="form1" runat="server">
    <uc:top ID="headContent1" runat="server" />
    <h2><%= newType.typename %></h2>
    <ul>
    <% foreach (System.Data.DataRow r in newDS.Tables[0].Rows) { %>
        <li><a href="<%= isr == 1 ? "news_" + r["id"] + ".html" : "shownews.aspx?id=" + r["id"] %>"><%: r["title"] %></a> <%= r["addtime"] %></li>
    <% } %>
    </ul>
    <webdiyer:AspNetPager ID="AspNetPager2" runat="server" PageSize="10" />
    <uc:foot ID="footControl1" runat="server" />
</form>
</body>
</html>
