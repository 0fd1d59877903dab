<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_NewsList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>文章列表</title></head>
<body>
<form id="myForm" runat="server">
    <h3>文章列表</h3>
    <p>分类：<asp:DropDownList ID="ddltype" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddltype_SelectedIndexChanged" />
        标题：<asp:TextBox ID="txttitle" runat="server" />
        <a href="admin_newslist.aspx?key=" onclick="this.href+=encodeURIComponent(document.getElementById('txttitle').value)">搜索</a>
        <asp:Button ID="Button2" runat="server" Text="生成静态首页" OnClick="Button2_Click" /></p>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="id" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="id" value='<%# Eval("id") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="title" HeaderText="标题" />
            <asp:TemplateColumn HeaderText="分类"><ItemTemplate><%# getTypeName(Convert.ToInt32(Eval("ntype"))) %><asp:Label ID="lblntype" runat="server" Visible="false" Text='<%# Eval("ntype") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="作者"><ItemTemplate><%# Eval("author") %><asp:Label ID="lbladduser" runat="server" Visible="false" Text='<%# Eval("adduser") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="addtime" HeaderText="发布时间" />
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <asp:HyperLink ID="HyperLink1" runat="server" Visible="false" Text="编辑" NavigateUrl='<%# "admin_newsadd.aspx?id=" + Eval("id") %>' />
                <asp:LinkButton ID="LinkButton1" runat="server" Visible="false" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？')" />
            </ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btDelete" runat="server" Text="删除所选" OnClick="btDelete_OnClick" OnClientClick="return confirm('确定删除所选吗？')" />
    <webdiyer:AspNetPager ID="AspNetPager2" runat="server" PageSize="20" />
    <p><asp:Label ID="lblinfo" runat="server" /></p>
</form>
</body>
</html>
