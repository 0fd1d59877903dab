<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_newTypeList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>分类列表</title></head>
<body>
<form id="myForm" runat="server">
    <h3>分类列表</h3>
    <p><a href="admin_newTypeAdd.aspx">添加分类</a> | <a href="admin_newTypeList.aspx">顶级分类</a></p>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="id" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="id" HeaderText="编号" />
            <asp:TemplateColumn HeaderText="分类名称"><ItemTemplate><a href='admin_newTypeList.aspx?fid=<%# Eval("id") %>'><%# Eval("typename") %></a></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <a href='admin_newTypeList.aspx?fid=<%# Eval("id") %>'>子分类</a>
                <a href='admin_newTypeAdd.aspx?fid=<%# Eval("id") %>'>添加子分类</a>
                <a href='admin_newTypeAdd.aspx?id=<%# Eval("id") %>'>编辑</a>
                <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？')" />
            </ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <webdiyer:AspNetPager ID="AspNetPager2" runat="server" PageSize="20" />
    <p><asp:Label ID="lblinfo" runat="server" /></p>
</form>
</body>
</html>
