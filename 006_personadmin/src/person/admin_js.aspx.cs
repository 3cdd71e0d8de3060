/*
 * Loads one tblLeaveWord row by the id request parameter on every request. It turns the row's note
 * and author into a single JavaScript document.writeln statement, stored in ScriptHtml.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;

namespace person
{
	public class LeaveWordPage : System.Web.UI.Page
	{
		public string ScriptHtml;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            string id = Request.Params["id"];
            SqlConnection myconn = DB.createConn();
            myconn.Open();
            DataRow dr;
            SqlDataAdapter myda = new SqlDataAdapter("select * from tblLeaveWord where id=@id", myconn);
            myda.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
            DataSet myds = new DataSet();
            myda.Fill(myds, "news");
            myconn.Close();
            dr = myds.Tables["news"].Rows[0];
            // HtmlEncode makes any markup print as text once writeln outputs it.
            // JavaScriptStringEncode then escapes quotes and backslashes so the value stays inside
            // the single-quoted literal.
            string note = HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(dr["isNote"].ToString()));
            string user = HttpUtility.JavaScriptStringEncode(HttpUtility.HtmlEncode(dr["isUser"].ToString()));
            ScriptHtml = "document.writeln('意见:" + note + "<br>意见发布者:" + user + "<br>');";
		}
	}
}
