<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.admin_main" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>JALRETEC CMS 管理中心</title></head>
<frameset rows="60,*">
    <frame name="top" src="admin_top.aspx" scrolling="no" />
    <frameset cols="200,*">
        <frame name="left" src="admin_left.aspx" />
        <frame name="main" src="admin_main1.aspx" />
    </frameset>
</frameset>
</html>
