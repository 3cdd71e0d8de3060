<%@ Page Language="C#" AutoEventWireup="true" ValidateRequest="false" CodeBehind="admin_disp_gys.aspx.cs" Inherits="person.admin.admin_disp_gys" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Label id="Label1" runat="server"></asp:Label> <asp:Label id="LID" runat="server"></asp:Label>
			<TABLE>
				<TR><TD><asp:Label id="lTitle" runat="server"></asp:Label></TD><TD><asp:TextBox id="tbtitle" runat="server"></asp:TextBox>
					<asp:RequiredFieldValidator id="Requiredfieldvalidator3" runat="server" ControlToValidate="tbtitle" Display="Dynamic" ErrorMessage="*"></asp:RequiredFieldValidator></TD></TR>
				<TR><TD><asp:Label id="SupplierAddressLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="SupplierAddressBox" runat="server"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="CategoryLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="CategoryBox" runat="server"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="PurchaseTimeLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="PurchaseTimeBox" runat="server"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="StockLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="StockBox" runat="server"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="PriceLabel" runat="server"></asp:Label></TD><TD><asp:TextBox id="PriceBox" runat="server"></asp:TextBox></TD></TR>
				<TR><TD><asp:Label id="IntroLabel" runat="server"></asp:Label></TD><TD><FTB:FreeTextBox id="Freetextbox1" runat="server"></FTB:FreeTextBox></TD></TR>
			</TABLE>
			<asp:Button id="Button1" runat="server" Text="修改" OnClick="Button1_Click"></asp:Button>
		</form>
	</body>
</HTML>
