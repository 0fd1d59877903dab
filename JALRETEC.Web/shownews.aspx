<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.shownews" %>
<%@ Register TagPrefix="uc" TagName="top" Src="top.ascx" %>
<%@ Register TagPrefix="uc" TagName="foot" Src="foot.ascx" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%: news.Title %> - <%= sys.Webname %></title></head>
<body>
<form id="form1" runat="server">
    <uc:top ID="headContent1" runat="server" />
    <h2><%: news.Title %></h2>
    <p>时间：<%= news.Addtime %>　作者：<%= news.author %>　来源：<%= news.source %></p>
    <div class="content"><%= news.Content %></div>
    <uc:foot ID="footControl1" runat="server" />
</form>
</body>
</html>
