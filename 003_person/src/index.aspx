<%@ Page Language="C#" %>
<%@ Register TagPrefix="uc1" TagName="dP" Src="dP.ascx" %>
<html>
<head>
    <title>网上商城</title>
</head>
<body>
    <form id="Form1" method="post" runat="server">
        <uc1:dP id="DP1" runat="server"></uc1:dP>
    </form>
    <iframe src="uLogin.aspx" width="300" height="150" frameborder="0"></iframe>
    <br />
    <a href="Reg.aspx">注册</a>
</body>
</html>
