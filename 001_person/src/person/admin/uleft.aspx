<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="uleft.aspx.cs" Inherits="person.admin.uleft" %>
<HTML>
	<body>
		<form id="Form1" method="post" runat="server">
			<a href="add_Gys.aspx" target="main">新增商品</a><br>
			<a href="edit_Gys.aspx" target="main">商品管理</a><br>
			<a href="edit_tzs.aspx" target="main">商品联系人</a><br>
			<a href="Info_xy.aspx" target="main">商品类型</a><br>
			<a href="Info_Admin.aspx" target="main">管理员</a><br>
			<a href="add_tzs.aspx" target="main">购买</a><br>
			<a href="editnews.aspx" target="main">购买记录</a><br>
			<a href="ViewFk.aspx" target="main">反馈</a><br>
			<a href="GetUserInfo_jf.aspx" target="main">积分</a><br>
			<a href="admin_guest.aspx" target="main">留言回复</a><br>
			<a href="kf_wtcl.aspx" target="main">投诉处理</a><br>
			<a href="open_close.aspx" target="main">开启服务</a><br>
			<a href="../GetUserInfo.aspx" target="main">会员信息</a><br>
			<a href="../GetUserInfoFk.aspx" target="main">会员反馈</a><br>
			<a href="../GetUserInfo_1.aspx" target="main">商品详情</a><br>
			<a href="../GetUserInfo_2.aspx" target="main">会员类型</a><br>
			<asp:Button id="Button2" runat="server" Text="退出" OnClick="Button2_Click"></asp:Button>
		</form>
	</body>
</HTML>
