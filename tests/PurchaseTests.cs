/*
 * Drives the member-administration pages end to end through Browser, which loads and posts pages
 * and keeps the current HTML. Results are checked both in that HTML and directly in the database
 * through the static Browser.Sql. Each test seeds its own rows with distinctive name prefixes,
 * walks one page flow, and asserts on stock, points and record rows after each step. Most tests
 * first call LoginAsNewMember so the pages see a member session. Where Browser.Sql reads several
 * columns, the assertions expect them joined by "|".
 */
using Xunit;

public class PurchaseTests
{
    /// <summary>
    /// Looks up a member's UserID by user name. The id is then spliced into later SQL and into the
    /// "id-name" option values that the purchase page uses.
    /// </summary>
    static string Member(string name) => Browser.Sql($"select UserID from tblUser where UserName='{name}'");

    [Fact]
    public void PurchaseChangeAndReturnKeepStockAndPoints()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember();
        string uid = Member(name);
        // A rate of 0.5 makes points easy to trace: 3 pens at price 2 give 3 × 2 × 0.5 = 3.0
        // points.
        Browser.Sql($"update tblUser set 积分率=0.5 where UserID={uid}");
        string pid = Browser.Sql("insert into 商品 (商品名称, 所属大类, 库存数, 价格) values ('tz_pen', '文具', 10, 2); select last_insert_rowid()");
        // Snapshot of stock and member points as "stock|points", read again after each step.
        string state() => Browser.Sql($"select 库存数 from 商品 where id={pid}") + "|" + Browser.Sql($"select 积分 from tblUser where UserID={uid}");

        b.Get("person/admin/add_tzs.aspx");
        Assert.Contains($"<option value=\"{uid}-{name}\">", b.Html);
        // Asking for 11 when stock is 10 must fail with the stock message and leave both stock and
        // points unchanged.
        Assert.Contains("购买 失败! 库存只有10", b.Post("btnew", "dpName", $"{uid}-{name}", "txtFen", "11", "DP1", $"{pid}-文具-tz_pen"));
        Assert.Equal("10|0.0", state());
        b.Get("person/admin/add_tzs.aspx");
        // Buying 3 takes stock from 10 to 7 and adds 3 × 2 × 0.5 = 3.0 points.
        Assert.Contains("购买成功", b.Post("btnew", "dpName", $"{uid}-{name}", "txtFen", "3", "DP1", $"{pid}-文具-tz_pen"));
        Assert.Equal("7|3.0", state());
        // The detail row for this purchase, whose id reopens the page in edit mode.
        string did = Browser.Sql($"select id from tblDeail where UserID={uid} and SubjectID={pid} and Count=3");

        // With an id, the page loads the existing row, showing a 修改 button and the current count
        // of 3.
        b.Get("person/admin/add_tzs.aspx?id=" + did);
        Assert.Contains("value=\"修改\"", b.Html);
        Assert.Contains("value=\"3\"", b.Html);
        // Raising the count to 5 moves stock and points by the difference: stock 7 − 2 = 5, points
        // 5 × 2 × 0.5 = 5.0.
        b.Post("btnew", "txtFen", "5");
        Assert.Equal("5|5.0", state());
        b.Get("person/admin/add_tzs.aspx?id=" + did);
        // Lowering the count to 1 gives back 4 units (stock 9, points 1.0), and the test expects a
        // tblFeedback row recording those 4.
        b.Post("btnew", "txtFen", "1");
        Assert.Equal("9|1.0|4", state() + "|" + Browser.Sql($"select Count from tblFeedback where UserID={uid}"));

        b.Get("person/admin/add_tzs.aspx?id=" + did);
        // The return button (cmdFk) undoes the remaining purchase. Stock goes back to 10, points
        // to 0, a second feedback row of 1 appears beside the 4, and the detail row is gone.
        Assert.Contains("反馈成功", b.Post("cmdFk"));
        Assert.Equal("10|0.0|4,1|0", state() + "|" + Browser.Sql($"select group_concat(Count) from tblFeedback where UserID={uid}")
            + "|" + Browser.Sql($"select count(*) from tblDeail where id={did}"));

        b.Get("person/admin/add_tzs.aspx");
        // The member must appear in the second member list, which is the part of the page after
        // DP2$dpName, and not only in the purchase list.
        Assert.Contains($"<option value=\"{uid}-{name}\"", b.Html.Substring(b.Html.IndexOf("DP2$dpName")));
        // Posting DP2's button must show a row for tz_pen with count 4.
        b.Post("DP2$Button1");
        Assert.Contains("<td>tz_pen</td><td>4</td>", b.Html);
    }

    [Fact]
    public void StockCheckCountsOnlyAChangesIncreaseAndNoneOnReturn()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember(), uid = Member(name);
        string pid = Browser.Sql("insert into 商品 (商品名称, 所属大类, 库存数, 价格) values ('ck_pen', '文具', 10, 2); select last_insert_rowid()");
        b.Get("person/admin/add_tzs.aspx");
        // Buys 3, leaving stock at 7.
        b.Post("btnew", "dpName", $"{uid}-{name}", "txtFen", "3", "DP1", $"{pid}-文具-ck_pen");
        string did = Browser.Sql($"select id from tblDeail where UserID={uid}");
        b.Get("person/admin/add_tzs.aspx?id=" + did);
        // Raising 3 to 10 succeeds with only 7 in stock because just the increase of 7 is checked,
        // so stock lands exactly at 0.
        Assert.Contains("购买成功", b.Post("btnew", "txtFen", "10"));
        Assert.Equal("0|10", Browser.Sql($"select 库存数 from 商品 where id={pid}") + "|" + Browser.Sql($"select Count from tblDeail where id={did}"));
        b.Get("person/admin/add_tzs.aspx?id=" + did);
        // A return restores the full 10 and deletes the detail row, with no stock check on the way
        // back.
        Assert.Contains("反馈成功", b.Post("cmdFk"));
        Assert.Equal("10|0", Browser.Sql($"select 库存数 from 商品 where id={pid}") + "|" + Browser.Sql($"select count(*) from tblDeail where id={did}"));
    }

    [Fact]
    public void ReturnsListSearchesAndDeletes()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember("VIP会员"), uid = Member(name);
        // Clearing tblFeedback keeps rows from other tests out of the listing. The two products
        // share category x and get no stock or price.
        Browser.Sql("delete from tblFeedback; insert into 商品 (商品名称, 所属大类) values ('fk_cup', 'x'), ('fk_bowl', 'x')");
        // Adds one feedback row with count 2 for each of the two products.
        Browser.Sql($"insert into tblFeedback (SubjectID, UserID, Count) select id, {uid}, 2 from 商品 where 商品名称 in ('fk_cup', 'fk_bowl')");
        b.Get("person/admin/ViewFk.aspx");
        Assert.Contains(">fk_cup<", b.Html);
        Assert.Contains(">fk_bowl<", b.Html);
        // The member-type filter must offer VIP会员, the type this member was created with.
        Assert.Contains("<option value=\"VIP会员\">", b.Html);

        // A text search for cup narrows the list to fk_cup.
        b.Post("Button1", "TextBox2", "cup", "DropDownList1", "VIP会员");
        Assert.Contains(">fk_cup<", b.Html);
        Assert.DoesNotContain(">fk_bowl<", b.Html);
        // With RadioButton2 chosen and 0 as the term, fk_cup, whose count is 2, drops out.
        b.Post("Button1", "Search", "RadioButton2", "TextBox2", "0", "DropDownList1", "VIP会员");
        Assert.DoesNotContain(">fk_cup<", b.Html);
        // Button2 brings back the unfiltered list.
        b.Post("Button2");
        Assert.Contains(">fk_cup<", b.Html);
        b.Post("Button1", "Search", "RadioButton1", "TextBox2", "bowl", "DropDownList1", "VIP会员");
        // Deletes the fk_bowl row through the 删除 link that follows it in the page. Afterwards
        // VIEW2 is expected to hold only fk_cup.
        b.ClickAfter(">fk_bowl<", "删除");
        Assert.DoesNotContain(">fk_bowl<", b.Html);
        Assert.Contains(">fk_cup<", b.Html);
        Assert.Equal("fk_cup", Browser.Sql("select 商品名称 from VIEW2"));
    }

    [Fact]
    public void PointsListTheGiftsTheyReach()
    {
        var b = new Browser();
        string name = b.LoginAsNewMember();
        // The member has 150 points and the gifts cost 100, 500 and 50. The reachable list must
        // hold jf_cup and jf_pen in that order and leave out jf_watch.
        Browser.Sql($"update tblUser set 积分=150 where UserName='{name}'; delete from 积分; insert into 积分 (名称, 积分) values ('jf_cup', 100), ('jf_watch', 500), ('jf_pen', 50)");
        b.Get("person/admin/GetUserInfo_jf.aspx");
        Assert.Contains("您的 积分数为 150", b.Html);
        Assert.Contains("<BR>  jf_cup<BR>  jf_pen", b.Html);
        Assert.DoesNotContain("<BR>  jf_watch", b.Html);
        // The full gift table still shows jf_watch, and the span shows 3, the number of gifts.
        Assert.Contains(">jf_watch<", b.Html);
        Assert.Contains(">3</span>", b.Html);
        string id = Browser.Sql("select id from 积分 where 名称='jf_watch'");
        // Passing a gift id deletes that gift, so both the page and the table lose jf_watch.
        Assert.DoesNotContain("jf_watch", b.Get("person/admin/GetUserInfo_jf.aspx?id=" + id));
        Assert.Equal("jf_cup,jf_pen", Browser.Sql("select group_concat(名称) from 积分"));
        // A fresh Browser with no login reports 0 points.
        Assert.Contains("您的 积分数为 0", new Browser().Get("person/admin/GetUserInfo_jf.aspx"));
    }

    [Fact]
    public void RepliesAreSavedOnlyWhenNotEmpty()
    {
        string gid = Browser.Sql("insert into guest (title, ly) values ('re_标题', '留言内容'); select last_insert_rowid()");
        var b = new Browser();
        b.Get("person/admin/admin_re.aspx?id=" + gid);
        Assert.Contains(">re_标题<", b.Html);
        Assert.Contains("留言内容</textarea>", b.Html);
        // A reply made only of a space is rejected with the empty-input message, and nothing is
        // stored.
        Assert.Contains("对不起留言或者回复不能为空", b.Post("Button1", "tbre", " "));
        Assert.Equal("", Browser.Sql($"select re from guest where id={gid}"));
        b.Get("person/admin/admin_re.aspx?id=" + gid);
        // Surrounding spaces are trimmed before saving, so " 谢谢 " is stored as 谢谢.
        b.Post("Button1", "tbre", " 谢谢 ");
        Assert.Equal("谢谢", Browser.Sql($"select re from guest where id={gid}"));

        string cid = Browser.Sql("insert into 问题处理 (主题, 处理客户, 处理员工) values ('ts_主题', 'ts_客户', 'ts_员工'); select last_insert_rowid()");
        b.Get("person/admin/admin_re_ts.aspx?id=" + cid);
        Assert.Contains(">ts_主题<", b.Html);
        Assert.Contains("ts_客户</textarea>", b.Html);
        Assert.Contains("ts_员工</textarea>", b.Html);
        // On the complaint page, an empty reply leaves both the reply and its time empty, which
        // reads back as "|".
        b.Post("Button1", "tbre", "");
        Assert.Equal("|", Browser.Sql($"select 回复, 回复时间 from 问题处理 where id={cid}"));
        b.Post("Button1", "tbre", "已处理");
        // A real reply stores the text together with a non-blank reply time.
        Assert.Matches(@"^已处理\|\S", Browser.Sql($"select 回复, 回复时间 from 问题处理 where id={cid}"));
    }

    [Fact]
    public void ListPagesLeadToTheJobsThatReturnToThem()
    {
        var b = new Browser();
        // The admin frameset loads left.aspx as its menu. The menu links to the site index outside
        // the frames and to other pages inside the main frame.
        Assert.Contains("<frame name=\"MenuFrame\" src=\"left.aspx\">", b.Get("person/admin/manage.aspx"));
        Assert.Contains("<a href=\"../index.aspx\" target=\"_top\">", b.Get("person/admin/left.aspx"));
        Assert.Contains("<a href=\"../txl_login.aspx\" target=\"main\">", b.Html);

        string name = b.LoginAsNewMember(), uid = Member(name);
        string pid = Browser.Sql("insert into 商品 (商品名称, 所属大类, 库存数, 价格) values ('en_pen', '文具', 10, 2); select last_insert_rowid()");
        b.Get("person/admin/add_tzs.aspx");
        // A successful purchase answers with a script that sends the browser to editnews.aspx.
        Assert.Contains("location.href='editnews.aspx'", b.Post("btnew", "dpName", $"{uid}-{name}", "txtFen", "3", "DP1", $"{pid}-文具-en_pen"));
        string did = Browser.Sql($"select id from tblDeail where UserID={uid}");
        // That list links each row back to add_tzs.aspx with the detail id, followed by the
        // product id and the count.
        Assert.Contains($"<a href=\"add_tzs.aspx?id={did}\">{name}</a></td><td>{pid}</td><td>3</td>", b.Get("person/admin/editnews.aspx"));

        string gid = Browser.Sql("insert into guest (title, ly) values ('lg_标题', '留言'); select last_insert_rowid()");
        b.Get("person/admin/admin_re.aspx?id=" + gid);
        // Saving a reply answers with the guest-book list, where each title links back to its
        // reply page.
        Assert.Contains($"<a href=\"admin_re.aspx?id={gid}\">lg_标题</a></td><td>lg_谢谢</td>", b.Post("Button1", "tbre", "lg_谢谢"));
        string cid = Browser.Sql("insert into 问题处理 (主题, 处理客户) values ('kf_主题', 'kf_客户'); select last_insert_rowid()");
        b.Get("person/admin/admin_re_ts.aspx?id=" + cid);
        // Complaints follow the same pattern: the subject links to its page, followed by the
        // customer and the reply.
        Assert.Contains($"<a href=\"admin_re_ts.aspx?id={cid}\">kf_主题</a></td><td>kf_客户</td><td>kf_已处理</td>", b.Post("Button1", "tbre", "kf_已处理"));
    }

    [Fact]
    public void InfoEditorKeepsTheCategoryAndSavesTheBodyOrTheWholeText()
    {
        // Creates one full ZXTB row to edit, plus a second row that shares sort2 zx_二 but has a
        // different sort3.
        string id = Browser.Sql("insert into ZXTB (sort1, sort2, sort3, title, content, title1) values ('zx_一', 'zx_二', 'zx_三', 'zx_标题', 'zx_旧', 'zx_大'); select last_insert_rowid()");
        Browser.Sql("insert into ZXTB (sort2, sort3) values ('zx_二', 'zx_四')");
        // Without a login, the page shows a permission message instead of the editor.
        Assert.Contains("你没有录相管理的权限", new Browser().Get("person/admin/disp_gys.aspx?jbid=" + id));
        var b = new Browser();
        b.LoginAsNewMember();
        b.Get("person/admin/disp_gys.aspx?jbid=" + id);
        foreach (string shown in new[] { "value=\"zx_一\"", "value=\"zx_二\"", "value=\"zx_三\"", "value=\"zx_标题\"", "zx_旧</textarea>", ">zx_大<" })
            Assert.Contains(shown, b.Html);
        // Only the title and the editor content are posted, and the categories and title1 must
        // stay unchanged.
        b.Post("Button1", "tbtitle", "zx_新标题", "Freetextbox1", "<HTML><HEAD></HEAD><BODY class=\"ftb\"><p>zx_新</p></BODY></HTML>");
        Assert.Contains("修改成功", b.Html);
        // When a whole HTML document is posted, only the markup inside the body is stored.
        Assert.Equal("zx_一|zx_二|zx_三|zx_新标题|<p>zx_新</p>|zx_大", Browser.Sql($"select sort1, sort2, sort3, title, content, title1 from ZXTB where LID={id}"));
        b.Get("person/admin/disp_gys.aspx?jbid=" + id);
        // A fragment without html or body tags is stored exactly as posted.
        Assert.Contains("修改成功", b.Post("Button1", "Freetextbox1", "<p>zx_无标签</p>"));
        Assert.Equal("zx_一|<p>zx_无标签</p>", Browser.Sql($"select sort1, content from ZXTB where LID={id}"));
    }

    [Fact]
    public void LeaveWordIsWrittenAsEncodedScript()
    {
        // The note mixes markup, quotes and a backslash to exercise escaping.
        string id = Browser.Sql("insert into tblLeaveWord (isNote, isUser) values ('<b>好</b> \"a\\b\"', '王'); select last_insert_rowid()");
        var b = new Browser();
        b.Get("person/admin/person/admin_js.aspx?id=" + id);
        Assert.Equal("text/javascript", b.ContentType);
        // The page is a script that writes the note and its author. Markup and quotes come out
        // HTML-encoded, and the backslash is doubled inside the JavaScript string.
        Assert.Equal("document.writeln('意见:&lt;b&gt;好&lt;/b&gt; &quot;a\\\\b&quot;<br>意见发布者:王<br>');", b.Html.Trim());
    }
}
