<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_left" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>菜单</title></head>
<body>
<form id="form1" runat="server">
    <h4>系统管理</h4>
    <ul>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",108,")) { %><li><a href="admin_editAdmin.aspx" target="main">修改资料</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",109,")) { %><li><a href="admin_updatePwd.aspx" target="main">修改密码</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",111,")) { %><li><a href="admin_addAdmin.aspx" target="main">添加管理员</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",113,")) { %><li><a href="admin_adminList.aspx" target="main">管理员列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",114,")) { %><li><a href="admin_systemConfig.aspx" target="main">系统设置</a></li><% } %>
    </ul>
    <h4>文章管理</h4>
    <ul>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",110,")) { %><li><a href="admin_newsadd.aspx" target="main">添加文章</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",112,")) { %><li><a href="admin_newslist.aspx" target="main">文章列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",115,")) { %><li><a href="admin_newTypeAdd.aspx" target="main">添加分类</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",116,")) { %><li><a href="admin_newTypeList.aspx" target="main">分类列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",122,")) { %><li><a href="admin_tabList.aspx" target="main">标签管理</a></li><% } %>
    </ul>
    <h4>幻灯管理</h4>
    <ul>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",123,")) { %><li><a href="admin_ad.aspx" target="main">添加幻灯</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",124,")) { %><li><a href="admin_adList.aspx" target="main">幻灯列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",126,")) { %><li><a href="admin_otherTypeAdd.aspx?type=1&amp;mode=1" target="main">添加幻灯分类</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",127,")) { %><li><a href="admin_otherTypeList.aspx?type=1" target="main">幻灯分类列表</a></li><% } %>
    </ul>
    <h4>链接管理</h4>
    <ul>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",128,")) { %><li><a href="admin_linkAdd.aspx" target="main">添加链接</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",129,")) { %><li><a href="admin_linkList.aspx" target="main">链接列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",130,")) { %><li><a href="admin_otherTypeAdd.aspx?type=2&amp;mode=1" target="main">添加链接分类</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",131,")) { %><li><a href="admin_otherTypeList.aspx?type=2" target="main">链接分类列表</a></li><% } %>
    </ul>
    <h4>其他管理</h4>
    <ul>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",133,")) { %><li><a href="admin_key.aspx" target="main">添加关键字</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",134,")) { %><li><a href="admin_keyList.aspx" target="main">关键字列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",135,")) { %><li><a href="admin_messageList.aspx" target="main">留言管理</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",144,")) { %><li><a href="admin_pageAdd.aspx" target="main">添加单页</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",145,")) { %><li><a href="admin_pageList.aspx" target="main">单页列表</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",148,")) { %><li><a href="admin_voteAdd.aspx" target="main">添加投票</a></li><% } %>
        <% if (admin.safe == "all" || ("," + admin.safe + ",").Contains(",149,")) { %><li><a href="admin_voteList.aspx" target="main">投票列表</a></li><% } %>
    </ul>
</form>
</body>
</html>
