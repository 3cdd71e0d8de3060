/*
 * Checks the member-facing pages through Browser: the start page's login status, registration, the
 * member and address-book logins, the edit page's save and approval, and the pages that print
 * look-up tables. Members are made with fresh names from NewName or LoginAsNewMember, or with
 * fixed reg_ names, and rows are read back with Browser.Sql. A second Browser has its own cookies,
 * so it shows what a visitor outside the first one's login sees.
 */
using System.Text.RegularExpressions;
using Xunit;

public class MemberTests
{
    [Fact]
    public void StartPageShowsLoginStatusAndLogsOut()
    {
        var b = new Browser();
        b.Get("person/index.aspx");
        Assert.Contains("src=\"uLogin.aspx\"", b.Html);
        Assert.Contains("href=\"Reg.aspx\"", b.Html);
        Assert.DoesNotContain("已经登陆了", b.Html);
        Assert.DoesNotContain("Edit.aspx", b.Html);

        string name = b.LoginAsNewMember();
        b.Get("person/index.aspx");
        Assert.Contains(name + "已经登陆了", b.Html);
        // The edit link carries the user name, not the numeric UserID.
        Assert.Contains("href=\"Edit.aspx?id=" + name + "\"", b.Html);

        // 退出 is a postback link after the greeting; once clicked, the login frame returns.
        b.ClickAfter("已经登陆了", "退出");
        Assert.DoesNotContain("已经登陆了", b.Html);
        Assert.Contains("src=\"uLogin.aspx\"", b.Html);
    }

    [Fact]
    public void RegisterWithKindShowsPointsBoxesAndBlankFieldsStoreNothing()
    {
        var b = new Browser();
        // The points boxes appear only with kind=1; txtWeight's value is stored as 积分, reading
        // back as 50.0, and KIND as 1.
        Assert.DoesNotContain("txtWeight", b.Get("person/Reg.aspx"));
        Assert.Contains("txtHeight", b.Get("person/Reg.aspx?kind=1"));
        b.Post("Button1", "txtUserName", "reg_kind", "txtPsw", "pw", "txtPsw1", "pw", "txtWeight", "50");
        Assert.Equal("50.0|1", Browser.Sql("select 积分, KIND from tblUser where UserName='reg_kind'"));

        b.Get("person/Reg.aspx");
        // Each blank field gets its own message, and neither post stores a row: the count over ''
        // and reg_blank must stay 0.
        Assert.Contains("用户名称未填写", b.Post("Button1", "txtUserName", "", "txtPsw", "pw", "txtPsw1", "pw"));
        b.Get("person/Reg.aspx");
        Assert.Contains("密码未填写", b.Post("Button1", "txtUserName", "reg_blank", "txtPsw", "", "txtPsw1", ""));
        Assert.Equal("0", Browser.Sql("select count(*) from tblUser where UserName in ('', 'reg_blank')"));
    }

    [Fact]
    public void MemberLoginLetsInOnlyApprovedMembersWithTheirPassword()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember();
        // A good login answers a script that sends the parent frame to admin/manage.aspx.
        Assert.Contains("parent.location.href='admin/manage.aspx'", b.Html);
        Assert.Contains(name + "已经登陆了", b.Get("person/index.aspx"));

        string waiting = Browser.NewName();
        // isApply 0 marks a member not yet approved; the login refuses them and the index page
        // shows no greeting.
        Browser.Sql($"insert into tblUser (UserName, Psw, isApply) values ('{waiting}', 'pw', 0)");
        var c = new Browser();
        c.Get("person/uLogin.aspx");
        Assert.Contains("对不起，未审核不能登陆", c.Post("Button1", "tname", waiting, "tpass", "pw"));
        Assert.DoesNotContain("已经登陆了", c.Get("person/index.aspx"));

        c.Get("person/uLogin.aspx");
        // A wrong password, even for an approved member, gets the error text and no redirect.
        c.Post("Button1", "tname", name, "tpass", "wrong");
        Assert.Contains("对不起，出错了", c.Html);
        Assert.DoesNotContain("manage.aspx", c.Html);
    }

    [Fact]
    public void AddressBookLoginChecksTblLogin()
    {
        string name = Browser.NewName();
        // This login reads tbllogin in db_Raturn rather than tblUser, yet on success index greets
        // the name just as after a member login.
        Browser.Sql($"insert into tbllogin (username, userpassword, Utype) values ('{name}', 'secret', '1')", "db_Raturn");
        var b = new Browser();
        b.Get("person/txl_login.aspx");
        Assert.Contains("登录失败!", b.Post("Button1", "tname", name, "tpass", "wrong"));
        b.Post("Button1", "tname", name, "tpass", "secret");
        Assert.DoesNotContain("登录失败!", b.Html);
        Assert.Contains(name + "已经登陆了", b.Get("person/index.aspx"));
    }

    [Fact]
    public void EditSavesAMemberAndApprovesAWaitingOne()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember();
        b.Get("person/Edit.aspx?id=" + name);
        Assert.Contains("value=\"" + name + "\"", b.Html);
        Assert.DoesNotContain("审核用户", b.Html);
        // A refused save stores nothing, not even the age posted with it: the row keeps pw and an
        // empty 年龄.
        Assert.Contains("密码未填写", b.Post("Button1", "txtPsw", "", "txtOld", "99"));
        Assert.Equal("pw|", Browser.Sql($"select Psw, 年龄 from tblUser where UserName='{name}'"));

        b.Get("person/Edit.aspx?id=" + name);
        Assert.Contains("修改成功", b.Post("Button1", "txtPsw", "new", "txtOld", "41", "txtNode", "备注一"));
        // 积分 and 积分率 keep the values LoginAsNewMember gave them (0 and 0.1, read back as 0.0 and
        // 0.1).
        Assert.Equal("new|41|备注一|0.0|0.1", Browser.Sql($"select Psw, 年龄, 备注, 积分, 积分率 from tblUser where UserName='{name}'"));

        string waiting = Browser.NewName();
        Browser.Sql($"insert into tblUser (UserName, Psw, isApply) values ('{waiting}', 'pw', 0)");
        b.Get("person/Edit.aspx?id=" + waiting);
        // Button2 approves the waiting member, who can then log in from another browser.
        Assert.Contains("审核成功", b.Post("Button2"));
        var c = new Browser();
        c.Get("person/uLogin.aspx");
        Assert.Contains("admin/manage.aspx", c.Post("Button1", "tname", waiting, "tpass", "pw"));
        b.Get("person/Edit.aspx?id=" + waiting);
        b.Post("Button1", "txtPsw", "changed");
        // The password post for this member is expected to leave Psw at pw.
        Assert.Equal("pw", Browser.Sql($"select Psw from tblUser where UserName='{waiting}'"));
        // A browser without the login gets no filled form for the member.
        Assert.DoesNotContain("value=\"" + name + "\"", new Browser().Get("person/Edit.aspx?id=" + name));

        Assert.Contains("对不起参数有误", b.Get("person/Edit.aspx?id=nobody_here"));
    }

    [Fact]
    public void InfoPagesPrintTheRowsTheyRead()
    {
        string p1 = Browser.Sql("insert into 商品 (商品名称, 所属大类, 库存数, 价格) values ('info_apple', '水果', 5, 2); select last_insert_rowid()");
        string p2 = Browser.Sql("insert into 商品 (商品名称, 所属大类, 库存数, 价格) values ('info_pear', '水果', 7, 3); select last_insert_rowid()");
        var b = new Browser();
        string name = b.LoginAsNewMember("VIP会员");
        string id = Browser.Sql($"select UserID from tblUser where UserName='{name}'");
        // Two purchases (2 and 3) and two returns (1 and 4) give known cells for each look-up.
        Browser.Sql($"insert into tblDeail (SubjectID, UserID, Count) values ({p1}, {id}, 2), ({p2}, {id}, 3)");
        Browser.Sql($"insert into tblFeedback (SubjectID, UserID, Count) values ({p1}, {id}, 1), ({p2}, {id}, 4)");

        b.Get("person/GetUserInfo.aspx");
        // The dropdown holds exactly one option, the logged-in member, valued as id-name.
        Assert.Single(Regex.Matches(b.Html, "<option"));
        Assert.Contains($"value=\"{id}-{name}\"", b.Html);
        b.Post("Button1");
        Assert.Contains($"<td>{name}</td><td>VIP会员</td>", b.Html);
        Assert.Contains("<td>info_apple</td><td>2</td>", b.Html);
        Assert.Contains("<td>info_pear</td><td>3</td>", b.Html);

        b.Get("person/GetUserInfoFk.aspx");
        b.Post("Button1");
        Assert.Contains("<td>info_apple</td><td>1</td>", b.Html);
        Assert.Contains("<td>info_pear</td><td>4</td>", b.Html);

        b.Get("person/GetUserInfo_1.aspx");
        // dpSubject's value is id-category-name, here the pear's.
        b.Post("Button2", "dpSubject", $"{p2}-水果-info_pear");
        Assert.Contains("<td>info_pear</td><td>水果</td>", b.Html);
        // Only the text from the first table on counts, so the apple elsewhere on the page
        // doesn't.
        Assert.DoesNotContain("info_apple", b.Html.Substring(b.Html.IndexOf("<table border")));

        string other = b.LoginAsNewMember("VIP会员");
        // Two more logins on the same browser create a second VIP member and a 普通会员 one;
        // GetUserInfo_2 then lists by member type, so only the VIP members appear.
        string plain = b.LoginAsNewMember("普通会员");
        b.Get("person/GetUserInfo_2.aspx");
        b.Post("Button4", "dpCity", "VIP会员");
        Assert.Contains($"<td>{name}</td>", b.Html);
        Assert.Contains($"<td>{other}</td>", b.Html);
        Assert.DoesNotContain(plain, b.Html);
    }
}
