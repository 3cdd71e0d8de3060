/*
 * Drives the back-office pages through Browser against the running site and checks both the
 * returned HTML and the rows read back with Browser.Sql. Each test seeds its own rows by SQL,
 * mostly under names with a per-test prefix, then gets a page, posts its form or clicks a postback
 * link, and asserts on b.Html after each step. Some tests first empty whole tables, which the
 * assembly's disabled test parallelization keeps from clashing with other tests.
 */
using System.Text.RegularExpressions;
using Xunit;

public class BackOfficeTests
{
    /// <summary>
    /// Inserts a product with stock 5 and price 2 and answers its new id. extra and values append
    /// matching columns and literals, each beginning with a comma, e.g. ", 供应商地址" with ", '北京'".
    /// The insert and last_insert_rowid run in one sqlite3 call, so the id is this row's.
    /// </summary>
    static string AddProduct(string name, string kind, string extra = "", string values = "")
        => Browser.Sql($"insert into 商品 (商品名称, 所属大类, 库存数, 价格{extra}) values ('{name}', '{kind}', 5, 2{values}); select last_insert_rowid()");

    [Fact]
    public void FrameAfterLoginShowsTheMemberMenuAndExitEndsTheLogin()
    {
        var b = new Browser();
        // Before login, manage.aspx frames left.aspx; after a member logs in, it frames uleft.aspx
        // and the main page instead.
        Assert.Contains("src=\"left.aspx\"", b.Get("person/admin/manage.aspx"));
        string name = b.LoginAsNewMember();
        b.Get("person/admin/manage.aspx");
        Assert.Contains("src=\"uleft.aspx\"", b.Html);
        Assert.Contains("src=\"../../ADMIN/main.aspx\"", b.Html);
        Assert.Contains("登陆成功", b.Get("ADMIN/main.aspx"));
        Assert.Contains("正在开启服务", b.Get("person/admin/open_close.aspx"));

        b.Get("person/admin/uleft.aspx");
        Assert.Contains("href=\"edit_Gys.aspx\" target=\"main\"", b.Html);
        Assert.Contains("href=\"../GetUserInfo.aspx\" target=\"main\"", b.Html);
        // Button2 on uleft.aspx ends the login: the answer sends the top window to index, after
        // which index no longer greets the member and manage.aspx goes back to left.aspx.
        Assert.Contains("top.location.href='../index.aspx'", b.Post("Button2"));
        Assert.DoesNotContain(name + "已经登陆了", b.Get("person/index.aspx"));
        Assert.Contains("src=\"left.aspx\"", b.Get("person/admin/manage.aspx"));
    }

    [Fact]
    public void AddProductStoresTheRowFromItsForm()
    {
        // Two categories give the form's dropdown options; the post then picks the second by its
        // value.
        Browser.Sql("insert into 商品类型 (名称) values ('类一'), ('类二')");
        var b = new Browser();
        b.Get("person/admin/add_Gys.aspx");
        Assert.Contains("<option value=\"类二\">", b.Html);
        Assert.Contains("RequiredFieldValidator1.controltovalidate = \"tbtitle\"", b.Html);
        Assert.Contains("onsubmit=\"javascript:return window.WebForm_OnSubmit();\"", b.Html);
        // The title is posted with spaces around it and is expected back without them, and the
        // rich-text markup is expected to be stored as posted.
        b.Post("btnew", "tbtitle", " add_melon ", "t1", "上海", "dplKind", "类二", "t3", "2024-05-01", "t4", "12", "t5", "3.5", "Freetextbox1", "<b>甜</b>");
        Assert.Contains("新增成功", b.Html);
        Assert.Equal("add_melon|上海|类二|2024-05-01|12|3.5|<b>甜</b>",
            Browser.Sql("select 商品名称, 供应商地址, 所属大类, 进货时间, 库存数, 价格, 商品简介 from 商品 where 商品名称='add_melon'"));
    }

    [Fact]
    public void ProductListSearchesByNameOrIdWithinACategoryAndDeletes()
    {
        // Emptying the product table leaves only this test's rows in the list.
        Browser.Sql("delete from 商品; insert into 商品类型 (名称) values ('ed_水果')");
        // ed_apple_pie goes in another category, so a name search within ed_水果 must exclude it
        // even though its name contains ed_ap.
        string apple = AddProduct("ed_apple", "ed_水果"), apricot = AddProduct("ed_apricot", "ed_水果"), carrot = AddProduct("ed_apple_pie", "蔬菜");
        var b = new Browser();
        b.Get("person/admin/edit_Gys.aspx");
        Assert.Contains($"href=\"admin_disp_gys.aspx?id={apple}\">ed_apple<", b.Html);
        Assert.Contains($"href=\"admin_disp_gys.aspx?id={apricot}\">ed_apricot<", b.Html);

        // Name search: TextBox1 holds a name fragment and dplKind the category, and a row must
        // match both.
        b.Post("Button1", "TextBox1", "ed_ap", "dplKind", "ed_水果");
        Assert.Contains(">ed_apple<", b.Html);
        Assert.Contains(">ed_apricot<", b.Html);
        Assert.DoesNotContain(">ed_apple_pie<", b.Html);

        // Checking RadioButton2 in the radio group Search switches to search by id, so the
        // apricot's id finds only that row.
        b.Post("Button1", "Search", "RadioButton2", "TextBox1", apricot);
        Assert.Contains(">ed_apricot<", b.Html);
        Assert.DoesNotContain(">ed_apple<", b.Html);

        // Button2 brings the full list back, ed_apple_pie included.
        b.Post("Button2");
        Assert.Contains(">ed_apple_pie<", b.Html);
        // The 删除 link that follows the ed_apple row removes it from both the page and the table.
        b.ClickAfter(">ed_apple<", "删除");
        Assert.DoesNotContain(">ed_apple<", b.Html);
        Assert.Contains(">ed_apricot<", b.Html);
        Assert.Equal("0", Browser.Sql($"select count(*) from 商品 where id={apple}"));
    }

    [Fact]
    public void EditProductFillsAndUpdatesTheRow()
    {
        string id = AddProduct("dg_kiwi", "水果", ", 供应商地址, 商品简介", ", '北京', '绿色'");
        var b = new Browser();
        b.Get("person/admin/admin_disp_gys.aspx?id=" + id);
        Assert.Contains("value=\"dg_kiwi\"", b.Html);
        Assert.Contains("value=\"北京\"", b.Html);
        Assert.Contains("绿色</textarea>", b.Html);
        // Only the name, stock and description are posted as changes; the address, category and
        // price are expected to keep the values the form was filled with, the price reading back
        // as 2.0.
        b.Post("Button1", "tbtitle", "dg_kiwi2", "StockBox", "9", "Freetextbox1", "黄色");
        Assert.Contains("id=\"dgnew\"", b.Html);
        Assert.Equal("dg_kiwi2|北京|水果|9|2.0|黄色", Browser.Sql($"select 商品名称, 供应商地址, 所属大类, 库存数, 价格, 商品简介 from 商品 where id={id}"));
    }

    [Fact]
    public void ProductSheetAndContactPageShowOneRow()
    {
        string id = AddProduct("sh_plum", "水果", ", 进货时间, 数量, 进货单价, 销售总价, 单价, 条形码, 附加说明, dh, 商品简介",
            ", '2024-01-02', '7', '1.5', '10.5', '2', '690123', '说明文字', '010-555', '简介文字'");
        var b = new Browser();
        b.Get("person/admin/sheet_gys.aspx?id=" + id);
        foreach (string shown in new[] { "value=\"sh_plum\"", ">2024-01-02<", ">7<", ">1.5<", ">10.5<", ">2<", ">690123<", "说明文字</textarea>" })
            Assert.Contains(shown, b.Html);
        // This id's intructs_aidg row is seeded before the post; afterwards both it and the newest
        // intructs_aib row must carry the posted text.
        Browser.Sql($"insert into intructs_aidg (id) values ({id})");
        b.Post("Button1", "Freetextbox1", "sh_备注");
        Assert.Equal("sh_备注|sh_备注", Browser.Sql($"select (select 附加说明 from intructs_aib order by id desc limit 1), 附加说明 from intructs_aidg where id={id}"));

        b.Get("person/admin/disp_tzs.aspx?id=" + id);
        Assert.Contains("value=\"sh_plum\"", b.Html);
        // The contact number sits in a readonly box.
        Assert.Matches("value=\"010-555\"[^>]*readonly", b.Html);
        Assert.Contains("简介文字</textarea>", b.Html);
        Assert.Contains("value=\"sh_plum\"", b.Post("Button1"));
    }

    [Fact]
    public void ProductsWithContactsPageOnAndDeleteARow()
    {
        // Replaces all products with eleven rows, tz_1 to tz_11, produced by a recursive CTE
        // counting i from 1 to 11.
        Browser.Sql("delete from 商品; with recursive n(i) as (select 1 union all select i + 1 from n where i < 11) insert into 商品 (商品名称) select 'tz_' || i from n");
        // The test expects the smallest id on tz_1 and the largest on tz_11.
        string first = Browser.Sql("select min(id) from 商品"), last = Browser.Sql("select max(id) from 商品");
        var b = new Browser();
        b.Get("person/admin/edit_tzs.aspx");
        Assert.Contains($"href=\"disp_tzs.aspx?id={first}\">tz_1<", b.Html);
        // tz_10 is on the first page and tz_11 is not, so a page holds ten rows; the &gt; link
        // after tz_10 moves to page two.
        Assert.DoesNotContain(">tz_11<", b.Html);
        b.ClickAfter(">tz_10<", "&gt;");
        Assert.Contains($"href=\"disp_tzs.aspx?id={last}\">tz_11<", b.Html);
        Assert.DoesNotContain(">tz_1<", b.Html);
        b.ClickAfter(">tz_11<", "删除");
        Assert.DoesNotContain("tz_11", b.Html);
        Assert.Equal("10|0", Browser.Sql("select count(*), count(case when 商品名称 = 'tz_11' then 1 end) from 商品"));
    }

    [Fact]
    public void CategoriesAreAddedEditedAndDeleted()
    {
        var b = new Browser();
        b.Get("person/admin/Info_xy.aspx");
        // A title of one space is refused as blank.
        Assert.Contains("请输入完整资料!", b.Post("AddButton", "txtTitle", " "));
        b.Post("AddButton", "txtTitle", "xy_一");
        b.Post("AddButton", "txtTitle", "xy_二");
        Assert.Contains(">xy_一<", b.Html);
        Assert.Contains(">xy_二<", b.Html);
        // The count label is compared with the table's actual row count, since other tests add
        // categories too.
        Assert.Contains($">{Browser.Sql("select count(*) from 商品类型")}</span>", b.Html);

        string id = Browser.Sql("select id from 商品类型 where 名称='xy_一'");
        // Editid loads the row into the form; EditButton then renames it in place, so the id stays
        // the same.
        b.Get("person/admin/Info_xy.aspx?Editid=" + id);
        Assert.Contains("value=\"xy_一\"", b.Html);
        b.Post("EditButton", "txtTitle", "xy_三");
        Assert.Equal("xy_三", Browser.Sql($"select 名称 from 商品类型 where id={id}"));

        // Getting the page with id= deletes that category.
        Assert.DoesNotContain(">xy_三<", b.Get("person/admin/Info_xy.aspx?id=" + id));
        Assert.Equal("0", Browser.Sql($"select count(*) from 商品类型 where id={id}"));
    }

    [Fact]
    public void AdminAccountsAreAddedAndDeleted()
    {
        var b = new Browser();
        b.Get("person/admin/Info_Admin.aspx");
        Assert.Contains("请输入完整资料!", b.Post("Button1", "txtTitle", "", "txtPsw", "x"));
        b.Post("Button1", "txtTitle", "ad_root", "txtPsw", "p1");
        b.Post("Button1", "txtTitle", "ad_ops", "txtPsw", "p2");
        Assert.Contains(">ad_root<", b.Html);
        Assert.Contains(">ad_ops<", b.Html);
        Assert.Contains($">{Browser.Sql("select count(*) from admin")}</span>", b.Html);
        string id = Browser.Sql("select id from admin where username='ad_root' and userpass='p1'");
        Assert.DoesNotContain(">ad_root<", b.Get("person/admin/Info_Admin.aspx?id=" + id));
        // Sql returns every row, so this equality needs ad_ops to be the only admin row once
        // ad_root is deleted.
        Assert.Equal("ad_ops", Browser.Sql("select username from admin"));
    }
}
