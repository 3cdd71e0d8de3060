/*
 * Shows one guest entry and saves the reply to it. On the first request, guestre reads title, ly
 * and re for the requested id into the page controls and keeps the id in Lbid. On submit,
 * Button1_Click checks that both text boxes are filled, updates re for that id and redirects to
 * admin_guest.aspx.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace person.admin
{
	public partial class admin_re : System.Web.UI.Page
	{

		protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                guestre();
            }
		}
        #region 留言信息
        private void guestre()
        {
            // Params looks in the query string, form, cookies and server variables; if id is
            // missing, DBNull is sent, no row matches and the controls stay empty.
            string ls_id = Request.Params["id"];
            Lbid.Text = ls_id;

            SqlConnection conn = DB.createConn();
            conn.Open();
            SqlCommand sc = new SqlCommand("select title,ly,re from guest where id=@id", conn);
            sc.Parameters.AddWithValue("@id", (object)ls_id ?? DBNull.Value);
            SqlDataReader dr = sc.ExecuteReader();
            // If several rows share the id, the controls end up with the values from the last row.
            while (dr.Read())
            {
                lbtitle.Text = dr.GetValue(0).ToString();
                tbly.Text = dr.GetValue(1).ToString();
                tbre.Text = dr.GetValue(2).ToString();
            }
            dr.Close();
            conn.Close();
        }
        #endregion

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Only re is saved, but ly must also be non-empty for the update to run.
            if (tbly.Text.Trim() == "" || tbre.Text.Trim() =="")
            {
                Response.Write("<script>alert('对不起留言或者回复不能为空');</script>");
                return;
            }
            SqlConnection conn = DB.createConn();
            conn.Open();
            SqlCommand sc = new SqlCommand("update guest set re=@re where id=@id", conn);
            sc.Parameters.AddWithValue("@re", tbre.Text.Trim());
            // The id is taken from Lbid, which was filled on the first request, not from the
            // current request.
            sc.Parameters.AddWithValue("@id", Lbid.Text);
            sc.ExecuteNonQuery();
            conn.Close();
            guestre();
            // Redirect ends the current response, so no code after it runs.
            Response.Redirect("admin_guest.aspx");
        }
        
    }
}
