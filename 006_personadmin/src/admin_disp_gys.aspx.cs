/*
 * Shows one row of the 商品 table in an edit form and writes the edited values back. On the first
 * request, Page_Load takes the id request parameter, loads that row, copies its columns 1 to 7
 * into the boxes and keeps the id in the LID label. On the postback from Button1, Button1_Click
 * reads the boxes, updates the same row by the id still held in LID, and redirects to
 * edit_Gys.aspx.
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
	public class admin_disp_gys : System.Web.UI.Page
	{
		/// <summary>
		/// Set only during the first load; a postback runs on a new page instance, so the click
		/// handler takes the id from LID instead of this field.
		/// </summary>
		public string newid;
		public DataRow ProductRow;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LID;
		protected System.Web.UI.WebControls.Label lTitle;
		protected System.Web.UI.WebControls.TextBox tbtitle;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.Label SupplierAddressLabel;
		protected System.Web.UI.WebControls.TextBox SupplierAddressBox;
		protected System.Web.UI.WebControls.Label CategoryLabel;
		protected System.Web.UI.WebControls.TextBox CategoryBox;
		protected System.Web.UI.WebControls.Label PurchaseTimeLabel;
		protected System.Web.UI.WebControls.TextBox PurchaseTimeBox;
		protected System.Web.UI.WebControls.Label StockLabel;
		protected System.Web.UI.WebControls.TextBox StockBox;
		protected System.Web.UI.WebControls.Label PriceLabel;
		protected System.Web.UI.WebControls.TextBox PriceBox;
		protected System.Web.UI.WebControls.Label IntroLabel;
		protected FreeTextBoxControls.FreeTextBox Freetextbox1;
		protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
                // Request.Params searches the query string, form, cookies and server variables. A
                // missing id gives null, which is sent as DBNull.Value; id=NULL matches no row, so
                // Rows[0] below then throws.
                newid = Request.Params["id"];
                LID.Text = newid;
                SqlConnection myconn = DB.createConn();
                myconn.Open();
                SqlDataAdapter myda = new SqlDataAdapter("select * from 商品 where id=@id", myconn);
                myda.SelectCommand.Parameters.AddWithValue("@id", (object)newid ?? DBNull.Value);
                DataSet myds = new DataSet();
                myda.Fill(myds, "商品");
                myconn.Close();
                ProductRow = myds.Tables["商品"].Rows[0];
                // Columns are read by position, so this mapping depends on the column order that
                // select * returns; index 7 goes to the rich text editor.
                tbtitle.Text = ProductRow[1].ToString();
                SupplierAddressBox.Text = ProductRow[2].ToString();
                CategoryBox.Text = ProductRow[3].ToString();
                PurchaseTimeBox.Text = ProductRow[4].ToString();
                StockBox.Text = ProductRow[5].ToString();
                PriceBox.Text = ProductRow[6].ToString();

				Freetextbox1.Text=ProductRow[7].ToString();

				// Captions are set in code only on the first load; each label keeps its text on
				// later postbacks through view state.
				Label1.Text=" 商品信息";
				lTitle.Text="商品名称";
                SupplierAddressLabel.Text = "供应商地址";
                CategoryLabel.Text = "所属大类";
                PurchaseTimeLabel.Text = "进货时间";
                StockLabel.Text = "库存数";
                PriceLabel.Text = "价格";
				IntroLabel.Text="商品简介";

			}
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

		protected void Button1_Click(object sender, System.EventArgs e)
			{
				// Every field is trimmed, so surrounding spaces are dropped, and an empty box is
				// stored as an empty string rather than NULL.
				string t=tbtitle.Text.Trim();
                string a1 = SupplierAddressBox.Text.Trim();
                string a2 = CategoryBox.Text.Trim();
                string a3 = PurchaseTimeBox.Text.Trim();
                string a4 = StockBox.Text.Trim();
                string a5 = PriceBox.Text.Trim();
				string c=Freetextbox1.Text.Trim();
					 SqlConnection myconn = DB.createConn();
                     // All values are sent as strings. If a column such as stock or price has
                     // another type, the server converts the text, and the update throws on text
                     // it cannot convert.
                     SqlCommand mycmd = new SqlCommand("Update 商品 set 商品名称=@t,供应商地址=@a1,所属大类=@a2,进货时间=@a3,库存数=@a4,价格=@a5,商品简介=@c where id=@id", myconn);
                     mycmd.Parameters.AddWithValue("@t", t);
                     mycmd.Parameters.AddWithValue("@a1", a1);
                     mycmd.Parameters.AddWithValue("@a2", a2);
                     mycmd.Parameters.AddWithValue("@a3", a3);
                     mycmd.Parameters.AddWithValue("@a4", a4);
                     mycmd.Parameters.AddWithValue("@a5", a5);
                     mycmd.Parameters.AddWithValue("@c", c);
                     // LID.Text survives the postback in view state and still names the row loaded
                     // on the first request.
                     mycmd.Parameters.AddWithValue("@id", LID.Text);
                     myconn.Open();
                     try
                     {
                         mycmd.ExecuteNonQuery();
                     }
                     finally
                     {
                         myconn.Close();
                     }
                     // Reached only if the update did not throw; the finally block has closed the
                     // connection in either case.
                     Response.Redirect("edit_Gys.aspx");

				}
	}
}
