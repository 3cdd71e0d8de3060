<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin_guest.aspx.cs" Inherits="person.admin.admin_guest" %>
<HTML>
	<body>
		<asp:DataGrid id="dgnew" runat="server" AutoGenerateColumns="False" HorizontalAlign="Center" CellPadding="4">
			<Columns>
				<asp:BoundColumn DataField="id" HeaderText="编号" />
				<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_re.aspx?id={0}" DataTextField="title" HeaderText="标题" />
				<asp:BoundColumn DataField="re" HeaderText="回复" />
			</Columns>
		</asp:DataGrid>
	</body>
</HTML>
