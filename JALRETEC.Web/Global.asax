<%@ Application Language="C#" Inherits="JALRETEC.Web.Global" %>
