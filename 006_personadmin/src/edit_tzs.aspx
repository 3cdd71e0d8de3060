<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="edit_tzs.aspx.cs" Inherits="person.admin.edit_tzs" %>
<HTML>
	<HEAD>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<FONT>
				<TABLE align="center">
					<TR>
						<TD><asp:DataGrid id="dgnew" runat="server" DataKeyField="id" OnDeleteCommand="dgnew_DeleteCommand" OnPageIndexChanged="dgnew_PageIndexChanged" AutoGenerateColumns="False" Width="608px" AllowPaging="True"
								GridLines="None" HorizontalAlign="Center" AllowSorting="True" CellPadding="4" ForeColor="#333333">
								<AlternatingItemStyle HorizontalAlign="Center" BackColor="White" ForeColor="#284775" />
								<ItemStyle HorizontalAlign="Center" BackColor="#F7F6F3" ForeColor="#333333" />
								<HeaderStyle HorizontalAlign="Center" ForeColor="White" VerticalAlign="Middle" BackColor="#5D7B9D" Font-Bold="True" />
								<Columns>
									<asp:BoundColumn DataField="id" SortExpression="id" HeaderText="编号">
										<HeaderStyle Width="40px" />
									</asp:BoundColumn>
									<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="disp_tzs.aspx?id={0}"
										DataTextField="商品名称" HeaderText="商品名称" />
									<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="?Sh=1&amp;id={0}"
										Text="联系人" HeaderText="联系人" />
									<asp:ButtonColumn Text="删除" CommandName="Delete">
										<HeaderStyle Width="40px" />
									</asp:ButtonColumn>
								</Columns>
								<PagerStyle VerticalAlign="Middle" Font-Size="Larger" HorizontalAlign="Center" BackColor="#284775" ForeColor="White" />
								<FooterStyle BackColor="#5D7B9D" Font-Bold="True" ForeColor="White" />
								<EditItemStyle BackColor="#999999" />
								<SelectedItemStyle BackColor="#E2DED6" Font-Bold="True" ForeColor="#333333" />
							</asp:DataGrid></TD>
					</TR>
				</TABLE>
			</FONT>
		</form>
	</body>
</HTML>
