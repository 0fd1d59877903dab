<%@ Control Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.footControl" %>
<div class="foot">
    <%= sys.Downcopyright %>
    <asp:Label ID="lblCopyright" runat="server" Visible="false" />
</div>
