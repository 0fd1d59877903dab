<%@ Control Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.headContent" %>
<div class="top">
    <h1><img src="<%= sys.Logo %>" alt="" /> <%= sys.Webname %></h1>
    <a href="/index.aspx">首页</a> | <a href="/newList.aspx?type=1">新闻动态</a> | <a href="/imgList.aspx?type=2">图片展示</a> | <a href="/message.aspx">在线留言</a>
</div>
