<%@ Page Language="C#" AutoEventWireup="true" Inherits="JALRETEC.Web.CheckCode" %>
