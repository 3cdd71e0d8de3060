<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetUserInfo_2.aspx.cs" Inherits="person.GetUserInfo_2" %>
<html>
<body>
    <form id="Form1" method="post" runat="server">
        <table>
            <tr>
              <td>
                    <asp:DropDownList ID="dpCity" runat="server"></asp:DropDownList>
                    &nbsp; &nbsp;
              <asp:Button ID="Button4" runat="server" Text="获取数据" OnClick="Button4_Click" /></td>
            </tr>
            <tr>
              <td height="2" bgcolor="#000000"></td>
            </tr>
            <tr>
                <td style="height: 21px">
                    <%= str1 %>                </td>
            </tr>
        </table>
    </form>
</body>
</html>
