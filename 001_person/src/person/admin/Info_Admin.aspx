<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="add_Gys.aspx.cs" Inherits="person.admin.Info_Admin" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			用户名 <asp:TextBox id="txtTitle" runat="server"></asp:TextBox>
			密码 <asp:TextBox id="txtPsw" runat="server"></asp:TextBox>
			<asp:Button id="Button1" runat="server" Text="添加" OnClick="Button1_Click"></asp:Button>
			<br>共 <asp:Label id="lbl_count" runat="server"></asp:Label> 条
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False">
				<Columns>
					<asp:BoundColumn DataField="id" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="username" HeaderText="用户名"></asp:BoundColumn>
					<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="Info_Admin.aspx?id={0}" Text="删除"></asp:HyperLinkColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
