<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetUserInfo_jf.cs" Inherits="person.admin.GetUserInfo_jf" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<%= strS %>
			<br>共 <asp:Label id="lbl_count" runat="server"></asp:Label> 条
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False">
				<Columns>
					<asp:BoundColumn DataField="id" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="名称" HeaderText="名称"></asp:BoundColumn>
					<asp:BoundColumn DataField="积分" HeaderText="积分"></asp:BoundColumn>
					<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="GetUserInfo_jf.aspx?id={0}" Text="删除"></asp:HyperLinkColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
