/*
 * Lists product types and saves a new product. On the first request, the 名称 value of every row in
 * 商品类型 is added to the dplKind dropdown, and the label captions are set on every request. Clicking
 * btnew calls addnew, which inserts one row into 商品 from the form fields through a parameterised
 * command and then writes a confirmation.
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
	public partial class add_gys : System.Web.UI.Page
	{
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The dropdown is filled only on the first request, so postbacks do not add the same
            // types again.
            if (!IsPostBack)
            {
                string sql = "select * from 商品类型";

                SqlConnection conn = DB.createConn();
                SqlDataAdapter da = new SqlDataAdapter(sql, conn);
                DataSet ds = new DataSet();

                // Fill opens the closed connection itself and closes it again when it is done.
                da.Fill(ds, "商品类型");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    this.dplKind.Items.Add(dr["名称"].ToString());
                }
            }



            // The captions are set again on postbacks as well, so they never rely on earlier
            // requests.
            Label1.Text = "发布 商品信息";
            lTitle.Text = "商品名称";
            l1.Text = "供应商地址";
            l2.Text ="所属大类";
            l3.Text = "进货时间";
            l4.Text = "库存数";
            l5.Text = "价格";
            l7.Text = "商品简介";
            
        }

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

        protected void btnew_Click(object sender, EventArgs e)
        {
            addnew();
        }
        #region 增加新商品信息
        private void addnew()
        {
            SqlConnection strconn = DB.createConn();
            strconn.Open();
            string inssql = "Insert into 商品(商品名称,供应商地址,所属大类,进货时间,库存数,价格,商品简介) values (@title, @address, @kind, @time, @stock, @price, @intro)";
            SqlCommand strcomm = new SqlCommand(inssql, strconn);
            strcomm.Parameters.AddWithValue("@title", tbtitle.Text.Trim());
            strcomm.Parameters.AddWithValue("@address", t1.Text);
            // The items were added as plain strings, so the selected item's Text is the 名称 value.
            strcomm.Parameters.AddWithValue("@kind", dplKind.Text);
            // The values are passed as strings, and the server converts them to the column types;
            // text it cannot convert makes ExecuteNonQuery throw.
            strcomm.Parameters.AddWithValue("@time", t3.Text);
            strcomm.Parameters.AddWithValue("@stock", t4.Text);
            strcomm.Parameters.AddWithValue("@price", t5.Text);
            strcomm.Parameters.AddWithValue("@intro", Freetextbox1.Text);
            try
            {
                strcomm.ExecuteNonQuery();
            }
            finally
            {
                // The connection is closed even when the insert throws, and the confirmation below
                // is written only after a successful insert.
                strconn.Close();
            }
            Response.Write("新增成功");
        }
        #endregion
    }
}
