/*
 * Lets staff reply to one record of the 问题处理 table. Page_Load takes the id on every request; on
 * the first request it loads the record and shows its subject and two party fields. Button1_Click
 * saves the reply text and a timestamp to that record and returns to kf_wtcl.aspx.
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
	public class admin_re_ts : System.Web.UI.Page
	{
		public string id;
		public DataRow dr;
		protected System.Web.UI.WebControls.Label lbtitle;
		protected System.Web.UI.WebControls.Label Lbid;
		protected System.Web.UI.WebControls.TextBox tbly;
		protected System.Web.UI.WebControls.TextBox tbre;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // Read on every request, including postbacks, so Lbid is always reset from the current
            // request's id.
            id = Request.Params["id"];
            Lbid.Text = id;
            if (!IsPostBack)
            {
                SqlConnection conn = DB.createConn();
                conn.Open();
                SqlDataAdapter myda = new SqlDataAdapter("select * from 问题处理 where id=@id", conn);
                myda.SelectCommand.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                DataSet myds = new DataSet();
                myda.Fill(myds, "tworld");
                conn.Close();
                dr = myds.Tables["tworld"].Rows[0];
                lbtitle.Text = dr["主题"].ToString();
                tbly.Text = dr["处理客户"].ToString();
                // The reply box is prefilled from 处理员工, but Button1_Click writes its text to the
                // 回复 column.
                tbre.Text = dr["处理员工"].ToString();
            }
            // Runs on every request, so these two controls stay read-only after postbacks too.
            lbtitle.Enabled = false;
            tbly.Enabled = false;
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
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
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		protected void Button1_Click(object sender, EventArgs e)
        {   
            // The test uses the untrimmed text. A box holding only spaces passes the test and
            // stores an empty reply, while a truly empty box does nothing and the page just
            // re-renders.
            if ( tbre.Text != "")
            {   
                string re = tbre.Text.Trim();        
                // The timestamp text follows the server's current culture format, and SQL Server's
                // CONVERT with style 102 must parse it or ExecuteNonQuery throws.
                string hfsj_str = DateTime.Now.ToString();
                SqlConnection conn = DB.createConn();
                SqlCommand cmd = new SqlCommand("update 问题处理 set 回复=@re,回复时间=CONVERT(datetime,@hfsj,102) where id=@id", conn);
                cmd.Parameters.AddWithValue("@re", re);
                cmd.Parameters.AddWithValue("@hfsj", hfsj_str);
                cmd.Parameters.AddWithValue("@id", Lbid.Text);
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();
                Response.Redirect("kf_wtcl.aspx");
			}
		}
    }
}
