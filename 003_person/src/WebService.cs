/*
 * Answers four look-ups as HTML tables. Each public method hands one select with an @id parameter,
 * and the caller's value for it, to Table. Table fills a DataSet, writes a header row of column
 * names, then one row per result row. GetUserInfo joins two such tables: the member's row first,
 * then the purchases.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Web;

/// <summary>
/// The look-ups that the GetUserInfo pages print: each answers an HTML table of the rows it reads.
/// </summary>
public class WebService
{
    /// <summary>A member's row and purchases; userId is tblUser's UserID.</summary>
    public string GetUserInfo(string userId)
    {
        return Table("select UserID, UserName, 会员类型, 性别, 年龄, 积分, 积分率, 联系方式 from tblUser where UserID=@id", userId)
            + Table("select tblDeail.id, 商品名称, Count from tblDeail left join 商品 on 商品.id=tblDeail.SubjectID where tblDeail.UserID=@id", userId);
    }

    /// <summary>A member's returns.</summary>
    public string GetUserInfoFk(string userId)
    {
        return Table("select tblFeedback.id, 商品名称, Count from tblFeedback left join 商品 on 商品.id=tblFeedback.SubjectID where tblFeedback.UserID=@id", userId);
    }

    /// <summary>One product.</summary>
    public string GetSubjectDetail(string subjectId)
    {
        return Table("select id, 商品名称, 所属大类, 供应商地址, 进货时间, 库存数, 价格, 商品简介 from 商品 where id=@id", subjectId);
    }

    /// <summary>The members of one 会员类型.</summary>
    public string GetCityInfo(string memberType)
    {
        return Table("select UserID, UserName, 性别, 年龄, 积分 from tblUser where 会员类型=@id", memberType);
    }

    private string Table(string sql, string id)
    {
        SqlDataAdapter da = new SqlDataAdapter(sql, DB.createConn());
        // Every query names its single parameter @id, whatever column it filters, and the value is
        // added as a string.
        da.SelectCommand.Parameters.AddWithValue("@id", id);
        DataSet ds = new DataSet();
        da.Fill(ds, "t");
        // With no matching rows, the table is only its header row.
        StringBuilder html = new StringBuilder("<table border=\"1\"><tr>");
        foreach (DataColumn column in ds.Tables[0].Columns)
        {
            html.Append("<th>").Append(HttpUtility.HtmlEncode(column.ColumnName)).Append("</th>");
        }
        html.Append("</tr>");
        foreach (DataRow row in ds.Tables[0].Rows)
        {
            html.Append("<tr>");
            foreach (object value in row.ItemArray)
            {
                // DBNull turns into an empty string, so a null shows as an empty cell; encoding
                // keeps any stored markup as text.
                html.Append("<td>").Append(HttpUtility.HtmlEncode(value.ToString())).Append("</td>");
            }
            html.Append("</tr>");
        }
        return html.Append("</table>").ToString();
    }
}
