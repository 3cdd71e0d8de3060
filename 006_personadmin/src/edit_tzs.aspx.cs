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

namespace person.admin
{
    public partial class edit_tzs : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

            // Binds only on first load; on postback the grid comes back from view state, which the
            // delete command needs.
            if (!IsPostBack)
            {
                datanew();
            }
        }
        private void datanew()
        {
            string sql = "select id,商品名称,ly,dh from 商品";
            SqlConnection conn = DB.createConn();
            SqlDataAdapter da = new SqlDataAdapter(sql, conn);
            DataSet ds = new DataSet();
            da.Fill(ds, "商品信息");
            dgnew.DataSource = ds.Tables[0];
            dgnew.DataBind();
            conn.Close();
        }
        protected void dgnew_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            dgnew.CurrentPageIndex = e.NewPageIndex;
            datanew();
        }
        /// <summary>
        /// Maps the clicked row to its key through DataKeys, so the grid must have DataKeyField set
        /// to "id"; the row is deleted and the page is loaded again, so that the grid shows the rows
        /// that are left.
        /// </summary>
        protected void dgnew_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            System.Data.SqlClient.SqlConnection conn = DB.createConn();
            System.Data.SqlClient.SqlCommand sc = new System.Data.SqlClient.SqlCommand("delete from 商品 where id=@id", conn);
            sc.Parameters.AddWithValue("@id", dgnew.DataKeys[e.Item.ItemIndex].ToString());
            sc.Connection.Open();
            sc.ExecuteNonQuery();
            sc.Connection.Close();
            Response.Redirect(Request.RawUrl);
        }
    }
}
