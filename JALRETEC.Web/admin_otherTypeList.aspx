<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_otherTypeList" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title><%= str %></title></head>
<body>
<form id="myForm" runat="server">
    <h3><%= str %></h3>
    <p><a href='admin_otherTypeAdd.aspx?type=<%= Request.QueryString["type"] %>&amp;mode=1'>添加分类</a></p>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="id" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="typename" HeaderText="分类名称" />
            <asp:TemplateColumn HeaderText="数量"><ItemTemplate><%# getcount(Eval("id").ToString(), Request.QueryString["type"]) %></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <a href='admin_otherTypeAdd.aspx?type=<%# Request.QueryString["type"] %>&amp;id=<%# Eval("id") %>'>编辑</a>
                <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('删除分类将同时删除其下内容，确定吗？')" />
            </ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <p><asp:Label ID="lblinfo" runat="server" /></p>
</form>
</body>
</html>
