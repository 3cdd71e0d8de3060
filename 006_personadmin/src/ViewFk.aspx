<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ViewFk.aspx.cs" Inherits="person.admin.ViewFk" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:RadioButton id="RadioButton1" runat="server" GroupName="Search" Text="商品名称" Checked="True"></asp:RadioButton>
			<asp:RadioButton id="RadioButton2" runat="server" GroupName="Search" Text="UserID"></asp:RadioButton>
			<asp:TextBox id="TextBox2" runat="server"></asp:TextBox>
			<asp:DropDownList id="DropDownList1" runat="server"></asp:DropDownList>
			<asp:Button id="Button1" runat="server" Text="查询" OnClick="Button1_Click"></asp:Button>
			<asp:Button id="Button2" runat="server" Text="全部" OnClick="Button2_Click"></asp:Button>
			<asp:DataGrid id="dgnew" runat="server" AutoGenerateColumns="False" AllowPaging="True" OnSelectedIndexChanged="dgnew_SelectedIndexChanged">
				<Columns>
					<asp:BoundColumn DataField="id" HeaderText="编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="UserID" HeaderText="UserID"></asp:BoundColumn>
					<asp:BoundColumn DataField="UserName" HeaderText="会员"></asp:BoundColumn>
					<asp:BoundColumn DataField="会员类型" HeaderText="会员类型"></asp:BoundColumn>
					<asp:BoundColumn DataField="SubjectID" HeaderText="商品编号"></asp:BoundColumn>
					<asp:BoundColumn DataField="商品名称" HeaderText="商品名称"></asp:BoundColumn>
					<asp:BoundColumn DataField="Count" HeaderText="数量"></asp:BoundColumn>
					<asp:BoundColumn DataField="islog" HeaderText="islog"></asp:BoundColumn>
					<asp:ButtonColumn Text="删除" CommandName="Delete"></asp:ButtonColumn>
				</Columns>
			</asp:DataGrid>
		</form>
	</body>
</HTML>
