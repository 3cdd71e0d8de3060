<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="dP.ascx.cs" Inherits="ADMIN_dP" %>
<asp:DropDownList ID="dpName" runat="server"></asp:DropDownList>
<asp:Button ID="Button1" runat="server" Text="获取数据" OnClick="Button1_Click" />
<%= str1 %>
