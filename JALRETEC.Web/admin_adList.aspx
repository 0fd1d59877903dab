<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_adList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>幻灯列表</title></head>
<body>
<form id="myForm" runat="server">
    <h3>幻灯列表</h3>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="id" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="id" value='<%# Eval("id") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="title" HeaderText="标题" />
            <asp:TemplateColumn HeaderText="图片"><ItemTemplate><img src='<%# Eval("imgurl") %>' alt="" height="40" /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="url" HeaderText="链接" />
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <a href='admin_ad.aspx?id=<%# Eval("id") %>'>编辑</a>
                <asp:LinkButton ID="lbDelete" runat="server" CommandName="Delete" Text="删除" OnClientClick="return confirm('确定删除吗？')" />
            </ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Button ID="btDelete" runat="server" Text="删除所选" OnClick="btDelete_OnClick" OnClientClick="return confirm('确定删除所选吗？')" />
    <webdiyer:AspNetPager ID="AspNetPager2" runat="server" PageSize="20" />
    <p><asp:Label ID="lblinfo" runat="server" /></p>
</form>
</body>
</html>
