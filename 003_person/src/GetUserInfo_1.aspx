<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GetUserInfo_1.cs" Inherits="person.GetUserInfo_1" %>
<html>
<body>
    <form id="Form1" method="post" runat="server">
        <table>
            <tr>
              <td>
                    <asp:DropDownList ID="dpSubject" runat="server"></asp:DropDownList>
                    &nbsp; &nbsp;
              <asp:Button ID="Button2" runat="server" Text="获取数据" OnClick="Button2_Click" /></td>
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
