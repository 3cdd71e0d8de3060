<%@ Page language="c#" Inherits="person.admin.main" CodeBehind="main.aspx.cs" %>
<HTML>
	<HEAD>
		<title>网上商城</title>
		<LINK href="css.css" type="text/css" rel="stylesheet">
	</HEAD>
	<body leftMargin="0" topMargin="0" bgColor="#dbe0cf">
		<table cellSpacing="0" cellPadding="0" width="460" align="center" border="0">
			<tr>
				<td>
					<FONT face="宋体">
						<p class="FontType2">&nbsp;&nbsp;
							<asp:Label id="Label2" runat="server" Width="224px">登陆成功</asp:Label></FONT></p>
				</td>
			</tr>
		</table>
	</body>
</HTML>
