<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_voteAdd" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>添加投票</title></head>
<body>
<form id="form1" runat="server">
    <h3>添加投票</h3>
    <p>标题：<asp:TextBox ID="txttitle" runat="server" /></p>
    <p>类型：<input type="radio" name="rtype" value="1" checked="checked" id="rtype1" /><label for="rtype1">单选</label>
        <input type="radio" name="rtype" value="2" id="rtype2" /><label for="rtype2">多选</label>，最多选 <asp:TextBox ID="txtmax" runat="server" Width="40" /> 项</p>
    <p>开始时间：<asp:TextBox ID="txtaddtime" runat="server" /> 结束时间：<asp:TextBox ID="txtendtime" runat="server" /></p>
    <p>选项（每行一个）：<br /><asp:TextBox ID="txtvotelist" runat="server" TextMode="MultiLine" Rows="6" Columns="40" /></p>
    <p><asp:Button ID="Submit" runat="server" Text="添加" OnClick="Submit_Click" /></p>
</form>
</body>
</html>
