/*
 * Logs a user in. Button1_Click counts the tblUser rows that match the trimmed name and password.
 * On a match it loads that user's row: if isApply is not "1" it clears the session and refuses the
 * login; otherwise it stores kind, sets admin to false and sends the parent frame to
 * admin/manage.aspx. On a failed match it clears User and returns to index.aspx through script
 * written into the response.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace person
{
	public partial class uLogin : System.Web.UI.Page
	{
		 
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}
		
		 
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			string strPass=tpass.Text.Trim();
			SqlConnection MyConn = DB.createConn();	
			MyConn.Open(); 
         	// The name and password are sent as @username and @userpass parameters instead of
         	// being joined into the SQL text.
         	SqlCommand SqlTemp = new SqlCommand("select count(*) from tbluser where username=@username and psw=@userpass",MyConn);
         	SqlTemp.Parameters.Add(new SqlParameter("@username",SqlDbType.VarChar,20));
			SqlTemp.Parameters["@username"].Value=tname.Text.Trim();             
         	SqlTemp.Parameters.Add(new SqlParameter("@userpass",SqlDbType.VarChar,50));
         	SqlTemp.Parameters["@userpass"].Value=strPass; 

			try
			{
				
				int i =Convert.ToInt32(SqlTemp.ExecuteScalar());
				if(i>0)
				{
                    
					// User is stored before the isApply check, and that check clears it again for
					// accounts that have not been approved.
					Session["User"]=tname.Text.Trim();					
					string sqlstr = "tblUser";
					SqlDataAdapter myda3 = new SqlDataAdapter("select * from " + sqlstr + " where username=@username",MyConn);
					myda3.SelectCommand.Parameters.Add(new SqlParameter("@username",SqlDbType.VarChar,20));
					myda3.SelectCommand.Parameters["@username"].Value=tname.Text.Trim();
					DataSet myds3 = new DataSet();				
					myda3.Fill(myds3,sqlstr);
					// Rows[0] exists because the count above found at least one row with this
					// name.
					DataRow myrow1 = myds3.Tables["tblUser"].Rows[0];

					if (myrow1["isApply"].ToString() !="1")
					{
						Session["User"]=null;
						Session["kind"]=null;
						Response.Write("<script>alert('对不起，未审核不能登陆');</script>");
						Response.Write("<script>parent.location.href='index.aspx';</script>");
					}
					else
					{
						Session["kind"] = myrow1["kind"].ToString();
						Session["admin"]=false;
						Response.Write("<script>parent.location.href='admin/manage.aspx';</script>");
					}
                    
				}
                else
				{
					Session["User"]=null;
					Response.Write("<script>alert('对不起，出错了');</script>");
					Response.Write("<script>parent.location.href='index.aspx';</script>");	
				}
				SqlTemp.Connection.Close(); 
				MyConn.Close();
			}
			catch
			{
				// Any exception from the queries only shows an alert here, and no redirect is
				// written.
				Response.Write("<script>alert('对不起，出错了');</script>");  
			}
			
		}
	}
}
