using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

namespace person
{
    public class uLogin : System.Web.UI.Page
    {
        protected TextBox tname;
        protected TextBox tpass;
        protected Button Button1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string pass = tpass.Text.Trim();
            SqlConnection conn = DB.createConn();
            conn.Open();
            SqlCommand cmdUid = new SqlCommand("select count(*) from tbluser where username=@username and psw=@userpass", conn);
            cmdUid.Parameters.Add(new SqlParameter("@username", System.Data.SqlDbType.VarChar, 20));
            cmdUid.Parameters["@username"].Value = tname.Text.Trim();
            cmdUid.Parameters.Add(new SqlParameter("@userpass", System.Data.SqlDbType.VarChar, 50));
            cmdUid.Parameters["@userpass"].Value = pass;

            try
            {
                int id = Convert.ToInt32(cmdUid.ExecuteScalar());
                if (id > 0)
                {
                    Session["User"] = tname.Text.Trim();
                    String sql = "select * from tblUser where username=@username";
                    SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                    da.SelectCommand.Parameters.AddWithValue("@username", tname.Text.Trim());
                    DataSet ds = new DataSet();
                    da.Fill(ds, "tblUser");
                    DataRow r = ds.Tables["tblUser"].Rows[0];
                    Session["kind"] = r["kind"].ToString();

                    if (r["isApply"].ToString() != "1")
                    {
                        Session["User"] = null;
                        Response.Write("<script>alert('对不起，未审核不能登陆');</script>");
                        Response.Write("<script>parent.location.href='index.aspx';</script>");
                    }
                    else
                    {
                        Session["admin"] = false; Response.Write("<script>parent.location.href='admin/manage.aspx';</script>");   //跳转到后台
                    }
                }
                else
                {
                    Session["User"] = null;
                    Response.Write("<script>alert('对不起，出错了');</script>");
                    Response.Write("<script>parent.location.href='index.aspx';</script>");
                }


                cmdUid.Connection.Close();
                conn.Close();
            }
            catch (Exception)
            {
                Response.Write("<script>alert('对不起，出错了');</script>");
            }

        }
    }
}
