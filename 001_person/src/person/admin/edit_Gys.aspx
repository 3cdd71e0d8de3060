<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="edit_gys.aspx.cs" Inherits="person.admin.edit_gys" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:RadioButton id="RadioButton1" runat="server" GroupName="Search" Text="商品名称" Checked="True"></asp:RadioButton>
			<asp:RadioButton id="RadioButton2" runat="server" GroupName="Search" Text="编号"></asp:RadioButton>
			<asp:TextBox id="TextBox1" runat="server"></asp:TextBox>
			<asp:DropDownList id="dplKind" runat="server"></asp:DropDownList>
			<asp:Button id="Button1" runat="server" Text="查询" OnClick="Button1_Click"></asp:Button>
			<asp:Button id="Button2" runat="server" Text="全部" OnClick="Button2_Click"></asp:Button>
			<asp:DataGrid id="dgnew" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnSelectedIndexChanged="dgnew_SelectedIndexChanged">
				<Columns>
					<asp:BoundColumn DataField="id" HeaderText="编号"></asp:BoundColumn>
					<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="admin_disp_gys.aspx?id={0}" DataTextField="商品名称" HeaderText="商品名称"></asp:HyperLinkColumn>
					<asp:BoundColumn DataField="所属大类" HeaderText="所属大类"></asp:BoundColumn>
					<asp:BoundColumn DataField="库存数" HeaderText="库存数"></asp:BoundColumn>
					<asp:BoundColumn DataField="价格" HeaderText="价格"></asp:BoundColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
