<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="dP.ascx.cs" Inherits="person.Adrot" %>
<asp:Label ID="Label1" runat="server"></asp:Label>
<asp:HyperLink ID="HyperLink1" runat="server"></asp:HyperLink>
<asp:HyperLink ID="hpEdit" runat="server">修改资料</asp:HyperLink>
<asp:HyperLink ID="HyperLink2" runat="server"></asp:HyperLink>
<asp:HyperLink ID="hlpOver" runat="server"></asp:HyperLink>
<asp:HyperLink ID="HyperLink3" runat="server"></asp:HyperLink>
<asp:LinkButton ID="lB" runat="server" OnClick="LinkButton1_Click">退出</asp:LinkButton>
