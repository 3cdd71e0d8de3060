/*
 * Registers members through person/Reg.aspx and checks the stored tblUser row. It also covers the
 * self-edit page reachable right after registration, and checks that a password mismatch stores
 * nothing and shows the form again.
 */
using System.Text.RegularExpressions;
using Xunit;

public class RegisterTests
{
    [Fact]
    public void RegisteringStoresTheMemberWithTheRateOfTheChosenType()
    {
        var b = new Browser();
        b.Get("person/Reg.aspx");
        b.Post("Button1", "dplBm", "VIP会员", "dplSex", "女", "txtUserName", "reg_alice", "txtPsw", "pw1", "txtPsw1", "pw1",
            "txtOld", "30", "txtZh", "13800000000", "txtNode", "你好");
        Assert.Contains("注册成功", b.Html);
        // Choosing VIP会员 sets the point rate to 0.2, and the new member starts with isApply 0.
        Assert.Equal("reg_alice|pw1|女|VIP会员|30|0.2|你好|13800000000|0",
            Browser.Sql("select UserName, Psw, 性别, 会员类型, 年龄, 积分率, 备注, 联系方式, isApply from tblUser where UserName='reg_alice'"));
    }

    [Fact]
    public void MemberEditsOwnDataRightAfterRegisteringWithPointsLocked()
    {
        var b = new Browser();
        string name = Browser.NewName();
        b.Get("person/Reg.aspx");
        b.Post("Button1", "txtUserName", name, "txtPsw", "pw", "txtPsw1", "pw");
        // Right after registering, the index already links to Edit.aspx for the new name, with no
        // separate login.
        Assert.Contains("href=\"Edit.aspx?id=" + name + "\"", b.Get("person/index.aspx"));
        b.Get("person/Edit.aspx?id=" + name);
        // The weight field is rendered disabled, so the member cannot change it.
        Assert.Matches("name=\"txtWeight\"[^>]*disabled", b.Html);
        Assert.Contains("修改成功", b.Post("Button1", "txtPsw", "pw", "txtOld", "33"));
        Assert.Equal("pw|33", Browser.Sql($"select Psw, 年龄 from tblUser where UserName='{name}'"));
        // Button2 leaves isApply at 0.
        b.Post("Button2");
        Assert.Equal("0", Browser.Sql($"select isApply from tblUser where UserName='{name}'"));
    }

    [Fact]
    public void PasswordsThatDifferStoreNothing()
    {
        var b = new Browser();
        b.Get("person/Reg.aspx");
        b.Post("Button1", "txtUserName", "reg_bob", "txtPsw", "pw1", "txtPsw1", "pw2");
        Assert.Contains("二次密码输入不正确", b.Html);
        // Each dropdown option appears exactly once after the failed post, so the lists are not
        // filled twice.
        Assert.Single(Regex.Matches(b.Html, "<option[^>]*>男<"));
        Assert.Single(Regex.Matches(b.Html, "<option[^>]*>VIP会员<"));
        Assert.Equal("0", Browser.Sql("select count(*) from tblUser where UserName='reg_bob'"));
    }
}
