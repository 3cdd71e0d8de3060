/*
 * Shows one ZXTB record, chosen by the jbid query value, for editing and saves the changes.
 * Page_Load first turns away sessions without the needed rights. On the first request it copies
 * jbid into Label1 and reads the record into the category boxes, the title and the FreeTextBox
 * editor. It also appends read-only label and text-box pairs to the form for the category levels.
 * Button1_Click strips any HTML page wrapper from the editor text, updates the row by LID and
 * redirects back to this page with the same jbid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
namespace person.admin
{
	/// <summary>
	/// disp_gys 的摘要说明。
	/// </summary>
	public class disp_gys : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lTitle;
		protected System.Web.UI.WebControls.TextBox tbtitle;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.TextBox t5;
		protected System.Web.UI.WebControls.TextBox t4;
		protected System.Web.UI.WebControls.TextBox t3;
		protected System.Web.UI.WebControls.TextBox t2;
		protected System.Web.UI.WebControls.TextBox t1;
		protected System.Web.UI.WebControls.Label l5;
		protected System.Web.UI.WebControls.Label l4;
		protected System.Web.UI.WebControls.Label l3;
		protected System.Web.UI.WebControls.Label l2;
		protected System.Web.UI.WebControls.Label l1;
		protected System.Web.UI.WebControls.Label l7;
		protected FreeTextBoxControls.FreeTextBox Freetextbox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LID;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			// Only a back-office login (uLogin sets kind) without an emptied boss right may edit; the
			// end of the response also keeps the update button's handler from running.
			if((string)Session["boss"]=="" || Session["kind"]==null)
			{
				// The script shows an alert and sends the browser to mycenter.aspx.
				Response.Write("<script language=\"javascript\" type=\"text/javascript\">alert('你没有录相管理的权限!' );window.location.href='mycenter.aspx';</script>");
				Response.End();
			}
			if (!IsPostBack)
			{
				string sisState=Request.Params["jbid"];
				// Label1 keeps jbid for later steps: a "0" hides the update button below, and
				// Button1_Click builds its redirect from it.
				Label1.Text=sisState;				
				SqlConnection conn=DB.createConn();

				//增加controls
				
				Label l1 = new Label();
				l1.Width = Unit.Point(100);
				l1.Text="一级分类：";
				Form1.Controls.Add(l1);
				TextBox t1 = new TextBox();
				t1.Width = Unit.Point(100);
				t1.ReadOnly=true;	
				t1.Enabled=false;
				Form1.Controls.Add(t1);

				SqlCommand cmd = new SqlCommand("select *  from ZXTB where LID=@LID", conn);
				cmd.Parameters.AddWithValue("@LID", sisState ?? "");
				conn.Open();
				SqlDataReader dr = cmd.ExecuteReader();
				if(dr.Read())
					{
						t1.Text=dr["sort1"].ToString();
						l2.Visible=true;
						t2.Text=dr["sort2"].ToString();
						lTitle.Text=dr["title1"].ToString();
						
					// An empty sort2 hides the second-level field pair; otherwise an extra
					// read-only pair is appended to the form.
					if(dr["sort2"].ToString()=="")
						{
							l2.Visible=false;
							t2.Visible=false;
						}
					else
					{
					Label lb2 = new Label();
					lb2.Width = Unit.Point(100);
					lb2.Text="二级分类：";
					Form1.Controls.Add(lb2);

					TextBox tb2 = new TextBox();
					tb2.Width = Unit.Point(100);
					tb2.ReadOnly=true;
					tb2.Enabled=false;
					Form1.Controls.Add(tb2);
					}
					
					}	

					// The connection is closed before the next command opens it again, since the
					// first reader is still attached to it.
					conn.Close();
					// Every row sharing this sort2 whose sort3 is not "0" adds one third-level
					// pair, e.g. sort3 values "a", "0", "b" add two pairs.
					SqlCommand cmd2 = new SqlCommand("select * from ZXTB where sort2=@sort2", conn);
					cmd2.Parameters.AddWithValue("@sort2", t2.Text);
					conn.Open();
					SqlDataReader dr2 = cmd2.ExecuteReader();
					while(dr2.Read())
					{
						if(dr2["sort3"].ToString()!="0")
						{
							Label l3 = new Label();
					l3.Width = Unit.Point(100);
					l3.Text="三级分类：";
					Form1.Controls.Add(l3);

					TextBox t3 = new TextBox();
					t3.Width = Unit.Point(100);
					t3.ReadOnly=true;
					t3.Enabled=false;
					Form1.Controls.Add(t3);
							
						}
					
					}
					conn.Close();
					// A jbid of "0" hides the update button; any other value reloads the record
					// into the editable fields.
					if(Label1.Text!="0")
					{
					SqlCommand cmd3 = new SqlCommand("select *  from ZXTB where LID=@LID", conn);
					cmd3.Parameters.AddWithValue("@LID", sisState ?? "");
					conn.Open();
					SqlDataReader dr3 = cmd3.ExecuteReader();
					if(dr3.Read())
					{
						// Writes sort1 into both the added box and the declared t1; t2 and t3 here
						// are the declared fields.
						t1.Text=this.t1.Text=dr3["sort1"].ToString();
						t2.Text=dr3["sort2"].ToString();
						t3.Text=dr3["sort3"].ToString();
						tbtitle.Text=dr3["title"].ToString();
						
						Freetextbox1.Text=dr3["content"].ToString();
					}	
					}
					else
					{
						Button1.Visible=false;
					}

					

					conn.Close();
					
					
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			base.OnInit(e);
		}
		#endregion

		/// <summary>
		/// 修改记录
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			
			SqlConnection conn=DB.createConn();
			string fileName;
			string sisState=Request.Params["jbid"];
			// The jbid is JavaScript-escaped because it is placed inside the alert script written
			// at the end.
			fileName="disp_gys.aspx?jbid="+HttpUtility.JavaScriptStringEncode(Label1.Text);
			string t7;
			// Text without "<BODY" is saved as it is.
			if(Freetextbox1.Text.IndexOf("<BODY")<0)
			{
				t7=Freetextbox1.Text;
			}
			else
			{
				string i=Freetextbox1.Text.Substring(0,Freetextbox1.Text.IndexOf("<BODY"));
				// The kept text runs from just after the body tag's closing `">` to "</BODY". For
				// `<HTML><BODY class="x">hi</BODY>`, i is "<HTML>", the search for `">` starts
				// after it, and "hi" is saved.
				t7=Freetextbox1.Text.Substring(Freetextbox1.Text.IndexOf("\">",i.Length+1)+2,Freetextbox1.Text.IndexOf("</BODY")-Freetextbox1.Text.IndexOf("\">",i.Length+1)-2);
			
			}
			
			SqlCommand cmd = new SqlCommand("update ZXTB set sort1=@sort1,sort2=@sort2,sort3=@sort3,title=@title,content=@content,title1=@title1 where LID=@LID", conn);
			cmd.Parameters.AddWithValue("@sort1", t1.Text);
			cmd.Parameters.AddWithValue("@sort2", t2.Text);
			cmd.Parameters.AddWithValue("@sort3", t3.Text);
			cmd.Parameters.AddWithValue("@title", tbtitle.Text);
			cmd.Parameters.AddWithValue("@content", t7);
			cmd.Parameters.AddWithValue("@title1", lTitle.Text);
			// The row is chosen by this request's jbid rather than by Label1.
			cmd.Parameters.AddWithValue("@LID", sisState ?? "");
			conn.Open();
			cmd.ExecuteNonQuery();
			conn.Close();
			// The redirect path goes one folder up from the current URL.
			Response.Write("<script language=\"javascript\" type=\"text/javascript\">alert('修改成功！');window.location.href='../"+fileName+"';</script>");

				conn.Close();
			
		}
	}
}
