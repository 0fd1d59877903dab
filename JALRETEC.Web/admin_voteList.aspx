<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_voteList" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>投票列表</title></head>
<body>
<form id="myForm" runat="server">
    <h3>投票列表</h3>
    <asp:DataGrid ID="MyDataGrid" runat="server" AutoGenerateColumns="false" DataKeyField="voteid" OnDeleteCommand="MyDataGrid_DeleteCommand" OnItemDataBound="MyDataGrid_ItemDataBound">
        <Columns>
            <asp:TemplateColumn HeaderText="选择"><ItemTemplate><input type="checkbox" name="id" value='<%# Eval("voteid") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="title" HeaderText="标题" />
            <asp:TemplateColumn HeaderText="类型"><ItemTemplate><%# Eval("type").ToString() == "1" ? "单选" : "多选" %></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="count" HeaderText="票数" />
            <asp:BoundColumn DataField="addtime" HeaderText="开始时间" />
            <asp:BoundColumn DataField="endtime" HeaderText="结束时间" />
            <asp:TemplateColumn HeaderText="操作"><ItemTemplate>
                <a href='admin_voteEdit.aspx?id=<%# Eval("voteid") %>'>编辑</a>
                <a href='admin_voteCAdd.aspx?id=<%# Eval("voteid") %>'>添加选项</a>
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
