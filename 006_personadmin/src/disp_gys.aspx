<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" Inherits="person.admin.disp_gys" CodeBehind="disp_gys.aspx.cs" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Data.SqlClient" %>
<html>
<HEAD>
<LINK href="../CSS.css" type="text/css" rel="stylesheet">
</HEAD>
	<body>
		<form runat="server" id="Form1" method="post">
			<TABLE border="0" width="100%">
				<!--begin news-->
				<TR>
					<TD width="1%"></TD>
					<td>&nbsp;&nbsp;&nbsp;<p class="heading">
					<FONT style="FONT-WEIGHT: bold; FONT-SIZE: 11pt; COLOR: white">
					&gt;&gt;&gt;系统管理
					</FONT>
					</p>
					</td>
				</TR>
				<TR>
					<TD colSpan="2">
						<FONT face="Tw Cen MT Condensed">
							<TABLE class="cont" borderColor="#ff9900" cellSpacing="1" cellPadding="2" border="1" width="95%" align="center" bordercolorlight="#ff9900" bordercolordark="#ccccff">
								<TR>
									<td colspan="2">
										<asp:label id="Label1" Visible="False" Runat="server">Label</asp:label>
                                        <asp:Label id="LID" Runat="server" Text="Label"></asp:Label></td>
								<TR>
                                    <td align="center" style="width: 181px">
                                        <asp:Label id="lTitle" runat="server"></asp:Label></td>
                                    <td>
                                        <asp:TextBox id="tbtitle" runat="server"></asp:TextBox>
                                        <asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="tbtitle" Display="Dynamic" ErrorMessage="*"></asp:RequiredFieldValidator>&nbsp;                                    </td>
							  </TR>
								<TR>
                                    <td align="center" style="width: 181px">
                                        <asp:Label id="l1" runat="server" Text="l1"></asp:Label>&nbsp;</td>
                                    <td>
                                        &nbsp;<asp:TextBox id="t1" runat="server"></asp:TextBox>                                    </td>
							  </TR>
								<TR>
                                    <td align="center" style="width: 181px">
                                        &nbsp;<asp:Label id="l2" runat="server" Text="l1"></asp:Label></td>
                                    <td>
                                        &nbsp;<asp:TextBox id="t2" runat="server"></asp:TextBox></td>
							  </TR>
								<TR>
                                    <td align="center" style="width: 181px">
                                        &nbsp;<asp:Label id="l3" runat="server" Text="l1"></asp:Label></td>
                                    <td>
                                        &nbsp;<asp:TextBox id="t3" runat="server"></asp:TextBox></td>
							  </TR>
								<TR>
                                    <td align="center" style="height: 28px; width: 181px;">
                                        &nbsp;<asp:Label id="l4" runat="server" Text="l1"></asp:Label></td>
                                    <td style="height: 28px">
                                        &nbsp;<asp:TextBox id="t4" runat="server"></asp:TextBox></td>
							  </TR>
								<TR>
                                    <td align="center" style="height: 28px; width: 181px;">
                                        &nbsp;<asp:Label id="l5" runat="server" Text="l1"></asp:Label></td>
                                    <td style="height: 28px">
                                        &nbsp;<asp:TextBox id="t5" runat="server"></asp:TextBox></td>
							  </TR>
								<TR>
                                    <td colspan="2" align="center">
                                        <asp:Label id="l7" runat="server" Text="l1"></asp:Label>                                        </td>
                              </TR>
								<TR>
                                    <td colspan="2" align="center">
                                        <FTB:FreeTextBox id="Freetextbox1" runat="server" ButtonPath="images/ftb/office2003/" ToolbarType="3" Width="540px">
                                        </FTB:FreeTextBox></td>
								</TR>
								<TR>
									<TD colspan="2" align="center">
										<asp:Button id="Button1" runat="server" Text="修改" OnClick="Button1_Click"></asp:Button></TD>
								</TR>
							</TABLE>
						</FONT>
					</TD>
				</TR>
			</TABLE>
		</form>
	</body>
</HTML>
