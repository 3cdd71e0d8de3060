<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="editnews.aspx.cs" Inherits="person.admin.editnews" %>
<HTML>
	<body>
		<asp:DataGrid id="dgnew" runat="server" AutoGenerateColumns="False" HorizontalAlign="Center" CellPadding="4">
			<Columns>
				<asp:BoundColumn DataField="id" HeaderText="编号" />
				<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="add_tzs.aspx?id={0}" DataTextField="UserName" HeaderText="会员" />
				<asp:BoundColumn DataField="SubjectID" HeaderText="商品编号" />
				<asp:BoundColumn DataField="Count" HeaderText="数量" />
			</Columns>
		</asp:DataGrid>
	</body>
</HTML>
