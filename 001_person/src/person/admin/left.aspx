<%@ Page Language="C#" %>
<HTML>
	<body>
		<a href="../index.aspx" target="_top">会员登陆</a><br>
		<a href="../txl_login.aspx" target="main">通讯录登陆</a><br>
	</body>
</HTML>
