/*
 * Checks a typed user name and password against tbllogin, using a parameterized query on the
 * db_Raturn connection. A match stores the typed name in Session["User"], which the user pages
 * above use to filter tblUser. It also copies the row's Utype into both Session["UserType"] and
 * Session["Utype"]. No match writes a script that shows an alert.
 */
using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient; 

namespace person
{
public partial class txl_login : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string tname;  
        string tpass;

        tname = this.tname.Text;
        tpass = this.tpass.Text;
        string strcon = ConfigurationManager.ConnectionStrings["db_Raturn"].ConnectionString;
        string strSQL = "SELECT * FROM tbllogin WHERE username=@username AND userpassword=@userpassword";

        SqlConnection conn = new SqlConnection(strcon);
        SqlDataAdapter myCommand = new SqlDataAdapter(strSQL, conn);
        myCommand.SelectCommand.Parameters.AddWithValue("@username", tname);
        myCommand.SelectCommand.Parameters.AddWithValue("@userpassword", tpass);
        DataSet ds = new DataSet();
        myCommand.Fill(ds, "tbl");
        // If several rows match the name and password, only the first supplies Utype.
        if (ds.Tables["tbl"].Rows.Count > 0)
        {
            Session["User"] = tname;
            Session["UserType"] = ds.Tables["tbl"].Rows[0]["Utype"];
            Session["Utype"] = ds.Tables["tbl"].Rows[0]["Utype"];
            // The attribute is rendered with this response, so Button1's next client-side click
            // reloads the parent window's MenuFrame.
            Button1.Attributes.Add("onClick", "window.parent.MenuFrame.location.href=window.parent.MenuFrame.location.href");
            conn.Close();
            conn.Dispose();
        }
        else
        {
            Response.Write("<script language='javascript'>alert('登录失败!你输入的用户名和口令与通讯簿上的不对,请重新输入或恢复默认设置!');</script>");
        }
        conn.Close();
        conn.Dispose();
    }
}
}
