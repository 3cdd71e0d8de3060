using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace person.admin
{
    /// <summary>
    /// The purchases, each leading to its change and return (add_tzs.aspx?id=N). admin_guest and
    /// kf_wtcl list their tables the same way.
    /// </summary>
    public class editnews : System.Web.UI.Page
    {
        protected DataGrid dgnew;
        protected string sql = "select id,UserName,SubjectID,Count from view1";

        protected void Page_Load(object sender, EventArgs e)
        {
            SqlDataAdapter da = new SqlDataAdapter(sql, DB.createConn());
            DataSet ds = new DataSet();
            da.Fill(ds, "list");
            dgnew.DataSource = ds.Tables[0];
            dgnew.DataBind();
        }
    }
}
