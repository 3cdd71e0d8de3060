/*
 * Records a user's purchase of a 商品 row in tblDeail, and lets an admin edit that record or reverse
 * it. On first load, DP1 is filled with "id-所属大类-商品名称" items. If an id query parameter is present,
 * that view1 row is loaded in edit mode; otherwise dpName lists every user. Saving adjusts 商品.库存数
 * and tbluser.积分 by count × 价格 × 积分率. cmdFk restores the stock, logs the return in tblFeedback,
 * takes back the points and deletes the row.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace person.admin
{
	public class add_tzs : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList dpName;
		protected System.Web.UI.WebControls.TextBox txtFen;
		protected System.Web.UI.WebControls.DropDownList DP1;
		protected System.Web.UI.WebControls.Button btnew;
		protected System.Web.UI.WebControls.Button cmdFk;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// Set only on the first load. Postback handlers read Session["newid"] instead, because
		/// this field starts empty on every request.
		/// </summary>
		public string newid;
		/// <summary>
		/// Holds the row last loaded by edit-mode Page_Load or by CheckCount.
		/// </summary>
		public DataRow dr;
		public string sjs;
		public string sjslog;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
			 SqlConnection oMyconnection=DB.createConn();
			
			// A null id selects add mode below.
			newid=Request.Params["id"];
			Session["newid"]=newid;
			string sql="SELECT 商品名称, 所属大类, id FROM 商品 order by 所属大类";
			SqlDataAdapter mycommand=new SqlDataAdapter(sql,oMyconnection);
			DataSet ds=new DataSet();
			mycommand.Fill(ds,"商品"); 
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// For an item such as "7-A-B", every handler takes Split('-')[0] as the 商品 id, so
				// a '-' inside the later parts does no harm.
				DP1.Items.Add(dr["id"].ToString()+"-"+dr["所属大类"].ToString()+"-"+dr["商品名称"].ToString() );
			}
			cmdFk.Visible=false;	
		if(newid!=null)
		{
			oMyconnection.Open();	
			SqlDataAdapter mycommand1=new SqlDataAdapter("select * from view1 where id=@id",oMyconnection);
			mycommand1.SelectCommand.Parameters.AddWithValue("@id",newid);
			DataSet ds1=new DataSet();
			mycommand1.Fill(ds1,"view1"); 
			oMyconnection.Close();
			// Expects the id to match a row; with none, Rows[0] throws.
			dr=ds1.Tables["view1"].Rows[0];
			txtFen.Text=dr["count"].ToString();
			// Only the record's own user is offered, so the user cannot be changed while editing.
			dpName.Items.Add(dr["UserID"].ToString()+"-"+dr["UserName"].ToString());
			for (int i=0;i<DP1.Items.Count;i++)
			{
			// Selects the item whose leading id equals the stored subjectid.
			if(DP1.Items[i].Text.Split('-')[0]==dr["subjectid"].ToString())
				DP1.Items[i].Selected=true;
                  
			}
			// The button text also serves as the mode flag, which addnew compares against "修改".
			btnew.Text="修改";
				cmdFk.Visible=true;
		}

		else
		{
		sql="SELECT UserID, UserName FROM tblUser  ";
		SqlDataAdapter mycommand2=new SqlDataAdapter(sql,oMyconnection);
		DataSet ds2=new DataSet();
		mycommand2.Fill(ds2,"tblUser"); 
		foreach (DataRow dr in ds2.Tables[0].Rows)
		{
		dpName.Items.Add(dr["UserID"].ToString()+"-"+dr["UserName"].ToString());
		}	
		}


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

		protected void btnew_Click(object sender, System.EventArgs e)
		{
			addnew();
		}

			

		/// <summary>
		/// Validates stock, then either inserts a new record or applies the change against the
		/// stored one, updating stock and points in separate statements.
		/// </summary>
		private void addnew()
		{
			SqlConnection oMyconnection=DB.createConn();
			oMyconnection.Open();
			// Items were added as plain strings, so the selected text is also the value; sz1[0] is
			// the user id.
			string uid=this.dpName.Text;
			string[] sz1=uid.Split('-');

			string Count=this.txtFen.Text;
			string SubjectId=this.DP1.Text;
			string[] sz2=SubjectId.Split('-');
			string sql;
			SubjectId=sz2[0];
			oMyconnection.Close();
			// In edit mode, Count becomes entered minus stored, so only the difference is checked
			// against stock. For example, stored 5 and entered 8 gives 3. Int16 limits values to
			// -32768..32767.
			if(btnew.Text=="修改")
				Count=Convert.ToString(Convert.ToInt16(Count)-Convert.ToInt16(this.GetSql("select Count from tblDeail    where id=@id" ,"tblDeail","Count",new SqlParameter("@id",Session["newid"]))));
			// CheckCount has already written the alert, and Response.End stops the request before
			// any update runs.
			if(!CheckCount(SubjectId,Count))
				Response.End();
			if(btnew.Text!="修改")

				//反馈时不必增加记录
			{
				sql="Insert into tblDeail (SubjectID,UserID,Count) values (@SubjectID, @UserID, @Count)";				
				ExeSql(sql,new SqlParameter("@SubjectID",SubjectId),new SqlParameter("@UserID",sz1[0]),new SqlParameter("@Count",this.txtFen.Text));
				// In add mode, the full entered count leaves stock.
				ExeSql("Update 商品 set 库存数=库存数-@Count  where id=@id",new SqlParameter("@Count",Convert.ToInt16(txtFen.Text)),new SqlParameter("@id",SubjectId));

				string m_积分率=this.GetSql("select 积分率 from tbluser  where userid=@userid","tbluser","积分率",new SqlParameter("@userid",sz1[0]));
				string m_价格=this.GetSql("select 价格 from 商品 where id=@id","商品","价格",new SqlParameter("@id",SubjectId));
				// The points gain is computed in C# as a float and placed in the SQL text. For
				// example, 3 × 价格 10 × 积分率 0.5 adds 15.
				ExeSql("Update tbluser set 积分=积分+"+Convert.ToSingle(this.txtFen.Text)*Convert.ToSingle(m_价格) *Convert.ToSingle(m_积分率) +"  where userid=@userid",new SqlParameter("@userid",sz1[0]));
			}
			else
			{
				// The record takes the new count, while stock and points move only by the
				// difference m_Count.
				sql="Update tblDeail set SubjectID=@SubjectID,UserID=@UserID,Count=@Count where id=@id";
				string m_价格=this.GetSql("select 价格 from 商品 where id=@id","商品","价格",new SqlParameter("@id",SubjectId));
				ExeSql(sql,new SqlParameter("@SubjectID",SubjectId),new SqlParameter("@UserID",sz1[0]),new SqlParameter("@Count",this.txtFen.Text),new SqlParameter("@id",Session["newid"]));
				string m_积分=this.GetSql("select 积分 from tbluser where userid=@userid","tbluser","积分",new SqlParameter("@userid",sz1[0]));
				string m_Count=Count;
				// A negative difference means items came back. For example, stored 5 and new 2
				// give -3, so 库存数-(-3) adds 3 to stock and tblFeedback records 3.
				if(Convert.ToInt16(m_Count)<0)
				{
					ExeSql("Update 商品 set 库存数=库存数-("+m_Count+")where id=@id",new SqlParameter("@id",SubjectId));
					ExeSql("Insert into tblFeedback (SubjectID,UserID,Count) values (@SubjectID, @UserID, -("+m_Count+"))",new SqlParameter("@SubjectID",SubjectId),new SqlParameter("@UserID",sz1[0]));
				}
				else
				{
                    ExeSql("Update 商品 set 库存数=库存数-"+Convert.ToInt16(m_Count)+"  where id=@id",new SqlParameter("@id",SubjectId));
				}
				string m_积分率=this.GetSql("select 积分率 from tbluser  where userid=@userid","tbluser","积分率",new SqlParameter("@userid",sz1[0]));


				// The parentheses keep a negative amount valid SQL, so the points go down when the
				// count is reduced.
				ExeSql("Update tbluser set 积分=积分+("+Convert.ToSingle(m_Count)*Convert.ToSingle(m_价格)*Convert.ToSingle(m_积分率)+")  where userid=@userid",new SqlParameter("@userid",sz1[0]));
			}
			Response.Write("<script>alert('购买成功!');location.href='editnews.aspx';</script>");

		}
		
		/// <summary>
		/// Reverses the whole record: stock and points are returned using the stored count, then
		/// the row is deleted.
		/// </summary>
		protected void cmdFk_Click(object sender, System.EventArgs e)
		{
			SqlConnection oMyconnection=DB.createConn();
			oMyconnection.Open();
			string uid=this.dpName.Text;
			string[] sz1=uid.Split('-');
			string Count=this.txtFen.Text;
			string SubjectId=this.DP1.Text;
			string[] sz2=SubjectId.Split('-');
			string sql;
			SubjectId=sz2[0];
			sql="Update tblDeail set SubjectID=@SubjectID,UserID=@UserID,Count=@Count where id=@id";
			// Read before the update at 175, so m_Count is the stored quantity rather than the
			// form value.
			string m_Count=this.GetSql("select Count from tblDeail    where id=@id" ,"tblDeail","Count",new SqlParameter("@id",Session["newid"]));
			string m_价格=this.GetSql("select 价格 from 商品 where id=@id","商品","价格",new SqlParameter("@id",SubjectId));
		
			ExeSql(sql,new SqlParameter("@SubjectID",SubjectId),new SqlParameter("@UserID",sz1[0]),new SqlParameter("@Count",this.txtFen.Text),new SqlParameter("@id",Session["newid"]));
			string m_积分=this.GetSql("select 积分 from tbluser where userid=@userid","tbluser","积分",new SqlParameter("@userid",sz1[0]));
			ExeSql("Update 商品 set 库存数=库存数+"+m_Count+" where id=@id",new SqlParameter("@id",SubjectId));
			ExeSql("Insert into tblFeedback (SubjectID,UserID,Count) values (@SubjectID, @UserID, @Count)",new SqlParameter("@SubjectID",SubjectId),new SqlParameter("@UserID",sz1[0]),new SqlParameter("@Count",m_Count));
			// The leading minus makes the points formula subtract. For example, "4" × 10 × 0.5
			// gives 积分+(-20).
			m_Count="-"+m_Count;
			string m_积分率=this.GetSql("select 积分率 from tbluser  where userid=@userid","tbluser","积分率",new SqlParameter("@userid",sz1[0]));


			ExeSql("Update tbluser set 积分=积分+("+Convert.ToSingle(m_Count)*Convert.ToSingle(m_价格)*Convert.ToSingle(m_积分率)+")  where userid=@userid",new SqlParameter("@userid",sz1[0]));
			ExeSql("Delete from tblDeail  where id=@id",new SqlParameter("@id",Session["newid"]));
			oMyconnection.Close();
			Response.Write("<script>alert('反馈成功!');location.href='editnews.aspx';</script>");

		}

		/// <summary>
		/// Returns false and writes an alert showing the current stock when the requested count
		/// exceeds 库存数. A negative iCount passes whenever stock is not negative.
		/// </summary>
		private bool CheckCount(string SubjectId,string iCount)
		{
			SqlConnection oMyconnection=DB.createConn();
			oMyconnection.Open();
			SqlDataAdapter mycommand1=new SqlDataAdapter("SELECT 库存数  FROM 商品 where id=@id",oMyconnection);
			mycommand1.SelectCommand.Parameters.AddWithValue("@id",SubjectId);
			DataSet ds1=new DataSet();
			mycommand1.Fill(ds1,"view1"); 
			oMyconnection.Close();
			dr=ds1.Tables["view1"].Rows[0];
			if(Convert.ToInt16(dr["库存数"].ToString())<Convert.ToInt16(iCount))
			{
				Response.Write("<script>alert('购买 失败! 库存只有"+dr["库存数"].ToString()+"');history.go(-1);</script>");
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each call opens its own connection and commits on its own, so a sequence of calls is not
		/// applied as one unit.
		/// </summary>
		private void ExeSql(string str1, params SqlParameter[] parms)
		{
			SqlConnection conn1 = DB.createConn();	
			conn1.Open();
			SqlCommand myCommand1 = new SqlCommand(str1, conn1);
			myCommand1.Parameters.AddRange(parms);
			myCommand1.ExecuteNonQuery();
			conn1.Close();
		}
		/// <summary>
		/// Returns the first row's strField as a string; strTableName only names the DataTable.
		/// With no rows, Rows[0] throws.
		/// </summary>
		private string GetSql(string strSql,string strTableName,string strField, params SqlParameter[] parms)
		{
			SqlConnection oMyconnection=DB.createConn();
			oMyconnection.Open();
			DataRow dr;
			SqlDataAdapter mycommand1=new SqlDataAdapter(strSql,oMyconnection);
			mycommand1.SelectCommand.Parameters.AddRange(parms);
			DataSet ds=new DataSet();
			mycommand1.Fill(ds,strTableName); 
			oMyconnection.Close();
			dr=ds.Tables[strTableName].Rows[0];
			return 	dr[strField].ToString();
		}
	}
}
