<%@ Page Language="c#" Inherits="person.admin.add_gys" CodeBehind="add_gys.aspx.cs" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<HTML>
	<HEAD>
		<title>网上商城</title>
		<LINK href="css.css" type="text/css" rel="stylesheet">
	</HEAD>
	<body leftMargin="0" topMargin="0" bgColor="#dbe0cf">
		<form id="Form1" method="post" runat="server">
			<FONT face="宋体">
			<TABLE cellSpacing="0" cellPadding="0" width="100%" align="center" border="0">
					<TR>
						<TD>
						  <TABLE cellSpacing="1" cellPadding="0" width="100%" align="center" border="0" bgcolor="#CCCCCC">
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">
								    <asp:Label ID="lTitle" runat="server"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px" > &nbsp;
								    <asp:TextBox ID="tbtitle" runat="server"></asp:TextBox>
								      <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="tbtitle" Display="Dynamic" ErrorMessage="*"></asp:RequiredFieldValidator>
                                  <asp:Label ID="Label1" runat="server" Text="Label"></asp:Label>                                  </TD>
								</TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">
                                  <asp:Label ID="l1" runat="server" Text="l1"></asp:Label>&nbsp;</TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:TextBox ID="t1" runat="server"></asp:TextBox>                                  </TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">&nbsp;
							      <asp:Label ID="l2" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:DropDownList ID="dplKind" runat="server"></asp:DropDownList></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="width: 177px">&nbsp;
							      <asp:Label ID="l3" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="width: 546px">&nbsp;
							      <asp:TextBox ID="t3" runat="server"></asp:TextBox></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="height: 28px; width: 177px;">&nbsp;
							      <asp:Label ID="l4" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="height: 28px; width: 546px;">&nbsp;
							      <asp:TextBox ID="t4" runat="server"></asp:TextBox></TD>
							  </TR>
								<TR>
								  <TD align="center" bgcolor="#F0F5F9" style="height: 28px; width: 177px;">&nbsp;
							      <asp:Label ID="l5" runat="server" Text="l1"></asp:Label></TD>
								  <TD bgcolor="#F0F5F9" style="height: 28px; width: 546px;">&nbsp;
							      <asp:TextBox ID="t5" runat="server"></asp:TextBox></TD>
							  </TR>
						 
								<TR>
								  <TD colspan="2" align="center" bgcolor="#F0F5F9" style="width: 177px">
                                  <asp:Label ID="l7" runat="server" Text="l1"></asp:Label></TD>
								</TR>
								<TR>
								  <td colspan="2" align="center" bgcolor="#F0F5F9">
                                  <FTB:FreeTextBox ID="Freetextbox1" runat="server" ButtonPath="images/ftb/office2003/" ToolbarType="Office2003" Width="540px">                                        </FTB:FreeTextBox>
                                  <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Freetextbox1" ErrorMessage="*"></asp:RequiredFieldValidator></td>
                                </TR>
								<TR>
									<TD align="center" bgcolor="#F0F5F9" style="width: 177px; height: 28px"></TD>
									<TD align="center" bgcolor="#F0F5F9" style="width: 546px; height: 28px;"><asp:Button ID="btnew" runat="server" Text="提交" OnClick="btnew_Click" /></TD>
								</TR>
						  </TABLE>
						</TD>
					</TR>
			</TABLE>
			</FONT>
		</form>
	</body>
</HTML>
