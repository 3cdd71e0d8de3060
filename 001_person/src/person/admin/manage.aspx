<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="manage.aspx.cs" Inherits="person.admin.manage" %>
<HTML>
	<HEAD>
		<title>网上商城</title>
	</HEAD>
	<frameset cols="180,*">
		<frame name="MenuFrame" src="<%= slinK %>">
		<frame name="main" src="../../ADMIN/main.aspx">
	</frameset>
</HTML>
