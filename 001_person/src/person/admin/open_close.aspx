<%@ Page Language="c#" Inherits="person.admin.open_close" CodeBehind="open_close.aspx.cs" %>
<HTML>
	<HEAD>
		<title>网上商城</title>
		<LINK href="css.css" type="text/css" rel="stylesheet">
	</HEAD>
	<body leftMargin="0" topMargin="0" bgColor="#dbe0cf">
		<FONT face="宋体">
			<p class="FontType2">&nbsp;&nbsp;
				<b><font color="black" size="7">正在开启服务...</font></b></p>
			<p>&nbsp;</p>
			<p>&nbsp;</p>
		</FONT>
	</body>
</HTML>
