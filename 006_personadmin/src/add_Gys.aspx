<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="add_gys.aspx.cs" Inherits="person.admin.add_gys" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<HTML>
	<HEAD>
	</HEAD>
	<body>
		<form id="Form1" method="post" runat="server">
			<FONT>
			<TABLE align="center">
					<TR>
						<TD>
						  <TABLE align="center">
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px"><asp:Label id="lTitle" runat="server"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px" > &nbsp;
								    <asp:TextBox id="tbtitle" runat="server"></asp:TextBox>
								      <asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tbtitle" Display="Dynamic" ErrorMessage="*"></asp:RequiredFieldValidator>
                                  <asp:Label id="Label1" runat="server" Text="Label"></asp:Label>                                  </TD>
								</TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">
                                  <asp:Label id="l1" runat="server" Text="l1"></asp:Label>&nbsp;</TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:TextBox id="t1" runat="server"></asp:TextBox>                                  </TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">&nbsp;
							      <asp:Label id="l2" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:DropDownList id="dplKind" runat="server"></asp:DropDownList></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">&nbsp;
							      <asp:Label id="l3" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:TextBox id="t3" runat="server"></asp:TextBox></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="height: 28px; width: 177px;">&nbsp;
							      <asp:Label id="l4" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="height: 28px; width: 546px;">&nbsp;
							      <asp:TextBox id="t4" runat="server"></asp:TextBox></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="height: 28px; width: 177px;">&nbsp;
							      <asp:Label id="l5" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="height: 28px; width: 546px;">&nbsp;
							      <asp:TextBox id="t5" runat="server"></asp:TextBox></TD>
							  </TR>
						 
								<TR>
								  <TD colspan="2" align="center" bgcolor="#F0F5F9" style="width: 177px">
                                  <asp:Label id="l7" runat="server" Text="l1"></asp:Label></TD>
								</TR>
								<TR>
								  <td colspan="2" align="center" bgcolor="#F0F5F9">
                                  <FTB:FreeTextBox id="Freetextbox1" runat="server" ButtonPath="images/ftb/office2003/" ToolbarType="Office2003" Width="540px">                                        </FTB:FreeTextBox>
                                  <asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="Freetextbox1" ErrorMessage="*"></asp:RequiredFieldValidator></td>
                                </TR>
								<TR>
									<TD align="center" bgcolor="#F0F5F9" style="width: 177px; height: 28px"></TD>
									<TD align="center" bgcolor="#F0F5F9" style="width: 546px; height: 28px;"><asp:Button id="btnew" runat="server" Text="提交" OnClick="btnew_Click"></asp:Button></TD>
								</TR>
						  </TABLE>
						</TD>
					</TR>
			</TABLE>
			</FONT>
		</form>
	</body>
</HTML>
