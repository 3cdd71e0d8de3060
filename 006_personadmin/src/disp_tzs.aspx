<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="admin_disp_tzs.aspx.cs" Inherits="person.admin.disp_tzs" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Label id="Label1" runat="server"></asp:Label> <asp:Label id="LID" runat="server"></asp:Label>
			<asp:RadioButton id="RadioButton1" runat="server" GroupName="Sh" Checked="True"></asp:RadioButton> <asp:RadioButton id="RadioButton2" runat="server" GroupName="Sh"></asp:RadioButton>
			<TABLE>
				<TR><TD><asp:Label id="lTitle" runat="server"></asp:Label></TD><TD><asp:TextBox id="tbtitle" runat="server" ReadOnly="True"></asp:TextBox>
					<asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="tbtitle" Display="Dynamic" ErrorMessage="*"></asp:RequiredFieldValidator></TD></TR>
				<TR><TD><asp:Label id="SupplierAddressLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="SupplierAddressBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="CategoryLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="CategoryBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="PurchaseTimeLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="PurchaseTimeBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="StockLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="StockBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="PriceLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="PriceBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="ContactLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="ContactBox" runat="server" ReadOnly="True"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="IntroLabel" runat="server"></asp:Label></TD><TD><FTB:FreeTextBox id="Freetextbox1" runat="server" ReadOnly="True"></FTB:FreeTextBox></TD></TR>
			</TABLE>
			<asp:Button id="Button1" runat="server" Text="确定" OnClick="Button1_Click"></asp:Button>
		</form>
	</body>
</HTML>
