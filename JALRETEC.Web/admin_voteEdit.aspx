<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_voteEdit" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>编辑投票</title></head>
<body>
<form id="form1" runat="server">
    <h3>编辑投票</h3>
    <p>标题：<asp:TextBox ID="txttitle" runat="server" /></p>
    <p>类型：<input type="radio" id="Radio1" name="rtype" value="1" runat="server" /><label for="Radio1">单选</label>
        <input type="radio" id="Radio2" name="rtype" value="2" runat="server" /><label for="Radio2">多选</label></p>
    <div id="divmax" runat="server">最多选 <asp:TextBox ID="txtmax" runat="server" Width="40" /> 项</div>
    <p>开始时间：<asp:TextBox ID="txtaddtime" runat="server" /> 结束时间：<asp:TextBox ID="txtendtime" runat="server" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="保存" OnClick="Submit_Click" /> <a href='admin_voteCAdd.aspx?id=<%= Request.QueryString["id"] %>'>添加选项</a></p>
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" OnRowEditing="GridView1_RowEditing" OnRowUpdating="GridView1_RowUpdating" OnRowCancelingEdit="GridView1_RowCancelingEdit" OnRowDeleting="GridView1_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="选项">
                <ItemTemplate><%# Eval("title") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txttitle" runat="server" Text='<%# Eval("title") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField HeaderText="票数">
                <ItemTemplate><%# Eval("count") %></ItemTemplate>
                <EditItemTemplate><asp:TextBox ID="txtvoteCount" runat="server" Text='<%# Eval("count") %>' /></EditItemTemplate>
            </asp:TemplateField>
            <asp:CommandField ShowEditButton="true" ShowDeleteButton="true" EditText="编辑" UpdateText="更新" CancelText="取消" DeleteText="删除" />
        </Columns>
    </asp:GridView>
</form>
</body>
</html>
