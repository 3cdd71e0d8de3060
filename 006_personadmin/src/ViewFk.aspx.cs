/*
 * Lists rows of the VIEW2 view in a paged DataGrid, searches them, and deletes feedback records
 * from that grid. On first load the page fills the member-type drop-down with each distinct 会员类型,
 * then binds the default list through datanew. Paging and Button2 rebind that default list;
 * Button1 binds a filtered list through datanew1. Session["bm"], when set, limits the rows to one
 * member type in both queries. Deletion relies on the grid's DataKeys, which exist because each
 * binding sets DataKeyField to "id".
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
	/// <summary>
	/// ViewFk 的摘要说明。
	/// </summary>
	public class ViewFk : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.RadioButton RadioButton1;
		protected System.Web.UI.WebControls.RadioButton RadioButton2;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.DataGrid dgnew;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		public string p="";
		public string sisState;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				sisState=Request.Params["jbid"];
				// GROUP BY yields one row per distinct member type, so each type is added to the
				// drop-down once.
				string mstr="SELECT 会员类型 FROM dbo.VIEW2 GROUP BY 会员类型";
				SqlConnection conn=DB.createConn();
				SqlDataAdapter daresult = new SqlDataAdapter(mstr, conn);
				DataSet dsresult = new DataSet();
				daresult.Fill(dsresult,"会员类型");
				foreach(DataRow dr in dsresult.Tables[0].Rows)
				{
					DropDownList1.Items.Add(dr["会员类型"].ToString());
				}
				datanew();
			}
		}

		/// <summary>
		/// Builds and binds the default list; a set Session["bm"] adds a filter on that type and
		/// islog=0.
		/// </summary>
		private void datanew()
		{
            string strsql;
			SqlConnection conn=DB.createConn();
			strsql="select * from VIEW2";
			if(Session["bm"]!=null)
			{
				strsql=strsql+" where  会员类型=@bm and islog=0";
			}
			// A jbid of "0" replaces the whole query, so the full view is listed even when
			// Session["bm"] is set, e.g. bm="A", jbid="0" lists every row.
			if(Request.Params["jbid"]=="0")
			{
				strsql="select * from VIEW2 ";
			}
			SqlDataAdapter da = new SqlDataAdapter(strsql, conn);
			if(Session["bm"]!=null)
			{
				da.SelectCommand.Parameters.AddWithValue("@bm",(string)Session["bm"]);
			}
			DataSet ds = new DataSet();
			da.Fill(ds,"VIEW2");
			// The key field lets dgnew_DeleteCommand read the row's id from DataKeys.
			this.dgnew.DataKeyField="id";
			this.dgnew.DataSource =ds.Tables["VIEW2"];
			this.dgnew.DataBind();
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
			this.dgnew.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgnew_PageIndexChanged);
			this.dgnew.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgnew_DeleteCommand);
			this.dgnew.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgnew_ItemDataBound);

		}
		#endregion

		//翻页
		private void dgnew_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			// The new page index must be set before rebinding, because the grid pages over the
			// freshly filled table.
			dgnew.CurrentPageIndex=e.NewPageIndex;
			datanew();
		}

		private void dgnew_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Only data rows get the hover script and delete confirmation; header, footer and
			// pager rows carry no delete button.
			if(e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
				// The row's original colour is kept in the client-side variable c so onmouseout
				// can restore it.
				e.Item.Attributes.Add("onmouseover","c=this.style.backgroundColor;this.style.backgroundColor='#eeeeff'");
				e.Item.Attributes.Add("onmouseout","this.style.backgroundColor=c;");
                ((LinkButton)e.Item.Cells[8].Controls[0]).Attributes.Add("onclick", "return confirm('真得要删除吗？')");
			}
		}
		//删除
		private void dgnew_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// ItemIndex is the row's position on the current page, which matches the DataKeys of
			// the page just bound.
			string id = dgnew.DataKeys[e.Item.ItemIndex].ToString() ;
			SqlConnection conn=DB.createConn();
            SqlCommand cmd = new SqlCommand("delete from tblFeedback where id=@id", conn);
			cmd.Parameters.AddWithValue("@id", id);
			conn.Open();
			cmd.ExecuteNonQuery();
			conn.Close();
			// Rebinding throws when the current page no longer exists, e.g. the only row on page 3
			// was deleted and three pages remain; the catch steps back one page and binds again,
			// while on page 0 nothing is rebound.
			try{
				this.datanew();
			}
			catch
			{
				if(this.dgnew.CurrentPageIndex>0)
				{
					this.dgnew.CurrentPageIndex=this.dgnew.CurrentPageIndex-1;
					this.datanew();
				}
			}
		}

		protected void dgnew_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Runs the search from the radio buttons, text box and drop-down.
		/// </summary>
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			datanew1();
		}

		/// <summary>
		/// Returns to the default list that datanew builds.
		/// </summary>
		protected void Button2_Click(object sender, System.EventArgs e)
		{
			datanew();
		}

		/// <summary>
		/// RadioButton1 selects a substring match on 商品名称; otherwise UserID must equal the keyword
		/// exactly. Both forms also require the drop-down's member type.
		/// </summary>
		private void datanew1()
		{
			SqlConnection conn=DB.createConn();
			string strsql;
			if(RadioButton1.Checked )
			{
				// The wildcards are joined in SQL, so an empty keyword matches every product name
				// of the chosen type.
				strsql="select * from VIEW2 where 商品名称 like '%'+@keyword+'%' and 会员类型=@type";
			}
			else
			{
				strsql="select * from VIEW2 where UserID =@keyword and 会员类型=@type";
			}
			
			if(Session["bm"]!=null)
			{
				// Both type conditions must hold, so a drop-down value of "A" with Session["bm"]
				// of "B" returns no rows.
				strsql=strsql+" and  会员类型=@bm";
			}
			SqlDataAdapter da = new SqlDataAdapter(strsql, conn);
			da.SelectCommand.Parameters.AddWithValue("@keyword",TextBox2.Text);
			da.SelectCommand.Parameters.AddWithValue("@type",DropDownList1.Text);
			if(Session["bm"]!=null)
			{
				da.SelectCommand.Parameters.AddWithValue("@bm",(string)Session["bm"]);
			}
			DataSet ds = new DataSet();
			da.Fill(ds,"VIEW2");

			this.dgnew.DataKeyField="id";
			this.dgnew.DataSource =ds.Tables["VIEW2"];
			this.dgnew.DataBind();
		}			
	}
}
