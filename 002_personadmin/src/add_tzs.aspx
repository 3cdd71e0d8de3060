<%@ Page language="c#" CodeBehind="add_tzs.aspx.cs" AutoEventWireup="true" Inherits="person.admin.add_tzs" %>
<%@ Register TagPrefix="uc1" TagName="UnApply" Src="UnApply.ascx" %>
<%@ Register TagPrefix="uc1" TagName="dP" Src="dP.ascx" %>
<HTML>
	<HEAD>
		<title>add_tzs</title>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<uc1:UnApply id="UnApply1" runat="server"></uc1:UnApply>
			<uc1:dP id="DP2" runat="server"></uc1:dP>
			<FONT>
			<TABLE>
					<TR>
						<TD>
						  <TABLE>
								<tr>
                                  <td>
                                      <table>
                                            <tr>
                                                <td>
                                                  <asp:Label id="Label1" runat="server" Text="完成对应用户购买反馈商品的动作"></asp:Label>
                                                  <br />
                                                  <asp:DropDownList id="dpName" runat="server"></asp:DropDownList><br />
                                                  购买数量 &nbsp; &nbsp; &nbsp; &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;
                                                    <asp:TextBox id="txtFen" runat="server"></asp:TextBox><br /><br />
                                                    选择 参加的商品
                                                    <asp:DropDownList id="DP1" runat="server"></asp:DropDownList>
                                                    <br>
                                                    <br />
                                              <asp:Button id="btnew" runat="server" Text="提交" OnClick="btnew_Click"></asp:Button>
                                                  <asp:Button id="cmdFk" runat="server" Text="全部反馈" Visible="False" OnClick="cmdFk_Click"></asp:Button></td>
                                            </tr>
                                      </table>
                                  </td>
								</tr>
						  </TABLE>
						</TD>
					</TR>
			</TABLE>
			</FONT>
		</form>
	</body>
</HTML>
