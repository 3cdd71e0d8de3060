<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="open_close.aspx.cs" Inherits="person.admin.Info_xy" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			名称 <asp:TextBox id="txtTitle" runat="server"></asp:TextBox>
			编号 <asp:TextBox id="txtRate" runat="server" ReadOnly="True"></asp:TextBox>
			<asp:Button id="AddButton" runat="server" Text="添加" OnClick="AddButton_Click"></asp:Button>
			<asp:Button id="EditButton" runat="server" Text="修改" Visible="False" OnClick="EditButton_Click"></asp:Button>
			<br>共 <asp:Label id="lbl_count" runat="server"></asp:Label> 条
			<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False">
				<Columns>
					<asp:BoundColumn DataField="id" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="名称" HeaderText="名称"></asp:BoundColumn>
					<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="Info_xy.aspx?Editid={0}" Text="修改"></asp:HyperLinkColumn>
					<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="Info_xy.aspx?id={0}" Text="删除"></asp:HyperLinkColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
