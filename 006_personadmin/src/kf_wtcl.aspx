<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="kf_wtcl.aspx.cs" Inherits="person.admin.kf_wtcl" %>
<HTML>
	<body>
		<asp:DataGrid id="dgnew" runat="server" AutoGenerateColumns="False" HorizontalAlign="Center" CellPadding="4">
			<Columns>
				<asp:BoundColumn DataField="id" HeaderText="编号" />
				<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_re_ts.aspx?id={0}" DataTextField="主题" HeaderText="主题" />
				<asp:BoundColumn DataField="处理客户" HeaderText="处理客户" />
				<asp:BoundColumn DataField="回复" HeaderText="回复" />
			</Columns>
		</asp:DataGrid>
	</body>
</HTML>
