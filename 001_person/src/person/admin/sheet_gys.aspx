<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="disp_gys.aspx.cs" Inherits="person.admin.sheet_gys" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<asp:Label id="Label1" runat="server"></asp:Label>
			<TABLE>
				<TR><TD>商品名称</TD><TD><asp:TextBox id="tbtitle" runat="server"></asp:TextBox></TD></TR>
				<TR><TD>进货时间</TD><TD><asp:Label id="l1" runat="server"></asp:Label></TD></TR>
				<TR><TD>数量</TD><TD><asp:Label id="l2" runat="server"></asp:Label></TD></TR>
				<TR><TD>进货单价</TD><TD><asp:Label id="l3" runat="server"></asp:Label></TD></TR>
				<TR><TD>销售总价</TD><TD><asp:Label id="l4" runat="server"></asp:Label></TD></TR>
				<TR><TD>单价</TD><TD><asp:Label id="l5" runat="server"></asp:Label></TD></TR>
				<TR><TD>条形码</TD><TD><asp:Label id="l7" runat="server"></asp:Label></TD></TR>
				<TR><TD>附加说明</TD><TD><FTB:FreeTextBox id="Freetextbox1" runat="server"></FTB:FreeTextBox></TD></TR>
			</TABLE>
			<asp:Button id="Button1" runat="server" Text="提交" OnClick="Button1_Click"></asp:Button>
		</form>
	</body>
</HTML>
