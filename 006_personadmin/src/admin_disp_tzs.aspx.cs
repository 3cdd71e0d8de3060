/*
 * Displays one row of the 商品 table with the same field layout as the supplier edit page, plus a
 * contact field. Page_Load fills the boxes and captions only on the first request, using the id
 * request parameter, which it also keeps in LID. Button1_Click has an empty body, so pressing the
 * button posts back, leaves the boxes with their posted values and writes nothing to the database.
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
	public class disp_tzs : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the id only during the first request; it is not restored on postback.
		/// </summary>
		public string newid;
		public DataRow ProductRow;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LID;
		protected System.Web.UI.WebControls.RadioButton RadioButton1;
		protected System.Web.UI.WebControls.RadioButton RadioButton2;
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
		protected System.Web.UI.WebControls.Label ContactLabel;
		protected System.Web.UI.WebControls.TextBox ContactBox;
		protected System.Web.UI.WebControls.Label IntroLabel;
		protected FreeTextBoxControls.FreeTextBox Freetextbox1;
		protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
                newid = Request.Params["id"];
                LID.Text = newid;
                SqlConnection myconn = DB.createConn();
                myconn.Open();
                SqlDataAdapter myda = new SqlDataAdapter("select * from 商品 where id=@id", myconn);
                // With no id parameter, the null is sent as DBNull.Value, which matches no row, so
                // Rows[0] below throws.
                myda.SelectCommand.Parameters.AddWithValue("@id", (object)newid ?? DBNull.Value);
                DataSet myds = new DataSet();
                myda.Fill(myds, "商品");
                myconn.Close();
                ProductRow = myds.Tables["商品"].Rows[0];
                // Columns 1 to 6 are read by position, in the order that add_gys inserts them;
                // the contact (dh) and the description are read by name.
                tbtitle.Text = ProductRow[1].ToString();
                SupplierAddressBox.Text = ProductRow[2].ToString();
                CategoryBox.Text = ProductRow[3].ToString();
                PurchaseTimeBox.Text = ProductRow[4].ToString();
                StockBox.Text = ProductRow[5].ToString();
                PriceBox.Text = ProductRow[6].ToString();
                // Reading by name does not depend on column order, but it throws an
                // ArgumentException if the result has no column with that name.
                ContactBox.Text = ProductRow["dh"].ToString();
                Freetextbox1.Text = ProductRow["商品简介"].ToString();
                // Captions are assigned only on the first load and are carried over later
                // postbacks by each label's view state.
                Label1.Text = " 商品信息";
                lTitle.Text = "商品名称";
                SupplierAddressLabel.Text = "供应商地址";
                CategoryLabel.Text = "所属大类";
                PurchaseTimeLabel.Text = "进货时间";
                StockLabel.Text = "库存数";
                PriceLabel.Text = "价格";
                ContactLabel.Text = "商品责任人联系方式";
                IntroLabel.Text = "商品简介";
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

		/// <summary>
		/// Nothing is saved here. Page_Load also skips reloading on postback, so the page just
		/// re-renders what was posted.
		/// </summary>
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			
		}
	}
}
