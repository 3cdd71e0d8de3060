<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Edit.aspx.cs" Inherits="person.Edit" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>无标题页</title>
    <link href="style.css" rel="stylesheet" type="text/css" />
</head>
<body>
    <form id="form1" runat="server">
    <div>
      <table width="100%" border="0" class="webname">
        <tr>
          <td width="21%">
              用户修改册</td>
          <td width="79%">&nbsp;&nbsp;          
              <asp:Label ID="Label1" runat="server"></asp:Label></td>
        </tr>
        <tr>
          <td style="height: 22px"></td>
          <td style="height: 22px">&nbsp;
              <asp:Label ID="lblID" runat="server" Text="信息修改查看     "></asp:Label></td>
        </tr>
        <tr>
          <td style="height: 26px">&nbsp;名称</td>
          <td style="height: 26px">&nbsp;<asp:TextBox ID="txtUserName" runat="server" Enabled="False"></asp:TextBox></td>
        </tr>
        <tr>
          <td>&nbsp;密码</td>
          <td>&nbsp;<asp:TextBox ID="txtPsw" runat="server" TextMode="Password"></asp:TextBox>
              修改时 请填写密码</td>
        </tr>
        <tr>
            <td>
                &nbsp;积分</td>
            <td>
                &nbsp;<asp:TextBox ID="txtWeight" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td style="height: 22px">
                &nbsp;年龄</td>
            <td style="height: 22px">
                &nbsp;<asp:TextBox ID="txtOld" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
            <td style="height: 22px">
                &nbsp;积分率</td>
            <td style="height: 22px">
                &nbsp;<asp:TextBox ID="txtHeight" runat="server"></asp:TextBox></td>
        </tr>
        <tr>
          <td style="height: 21px">&nbsp;备注</td>
          <td style="height: 21px">&nbsp;<asp:TextBox ID="txtNode" runat="server" Height="111px" TextMode="MultiLine" Width="257px"></asp:TextBox>
              <br />
              <br />
              <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="修改" />
&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;          &nbsp;
              <asp:Button ID="Button2" runat="server" OnClick="Button2_Click" Text="审核用户" Visible="False" /></td>
        </tr>
      </table>
    </div>
        &nbsp;
    </form>
</body>
</html>
