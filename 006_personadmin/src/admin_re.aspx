<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin_re.aspx.cs" Inherits="person.admin.admin_re" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Label id="Lbid" runat="server" Visible="False"></asp:Label>
			<asp:Label id="lbtitle" runat="server"></asp:Label><br>
			<asp:TextBox id="tbly" runat="server" TextMode="MultiLine"></asp:TextBox><br>
			<asp:TextBox id="tbre" runat="server" TextMode="MultiLine"></asp:TextBox><br>
			<asp:Button id="Button1" runat="server" Text="回复" OnClick="Button1_Click"></asp:Button>
		</form>
	</body>
</HTML>
