<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.index" %>
<%@ Register TagPrefix="uc" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc" TagName="foot" Src="foot.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= sys.Title %></title><meta name="keywords" content="<%= sys.Keywords %>" /><meta name="description" content="<%= sys.Description %>" /></head>
<body>
<form id="form1" runat="server">
    <uc:top ID="headContent1" runat="server" />
    <h3>最新文章</h3>
    <ul><%= getNewsTitle("", 10, 1, "id", 40) %></ul>
    <h3>热点文章</h3>
    <ul><%= getNewsTitle("ishot=1", 10, 0, "id", 40) %></ul>
    <h3><a href="/newList.aspx?type=1">新闻动态</a></h3>
    <ul><%= getNewsTitle("ntype=1", 5, 1, "id", 40) %></ul>
    <h3><a href="/imgList.aspx?type=2">图片展示</a></h3>
    <ul><%= getNewsTitle("ntype=2", 5, 1, "id", 40) %></ul>
    <h3>友情链接</h3>
    <p><%= getLink(2) %></p>
    <uc:foot ID="footControl1" runat="server" />
</form>
</body>
</html>
