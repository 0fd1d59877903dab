<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_messageList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>留言管理</title></head>
<body>
<form id="myForm" runat="server">
    <h3>留言管理</h3>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="id" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="id" value='<%# Eval("id") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="userName" HeaderText="姓名" />
            <asp:BoundColumn DataField="Phone" HeaderText="电话" />
            <asp:BoundColumn DataField="Content" HeaderText="内容" />
            <asp:BoundColumn DataField="Addtime" HeaderText="时间" />
            <asp:TemplateColumn HeaderText="状态"><ItemTemplate><%# Eval("Isread").ToString() == "1" ? "已读" : "未读" %></ItemTemplate></asp:TemplateColumn>
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <a href='admin_messageReply.aspx?id=<%# Eval("id") %>'>回复</a>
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
