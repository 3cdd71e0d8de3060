/*
 * On first load, fills the dpCity drop-down with the 名称 column of every row in the 会员类型 table.
 * Button4 then passes the chosen entry to WebService.GetCityInfo and keeps the returned string in
 * the public field str1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace person
{
	public class GetUserInfo_2 : System.Web.UI.Page
	{    
        protected DropDownList dpCity;
        protected Button Button4;
        protected HtmlForm Form1;
        public string str1;        
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This runs only on the first request, so postbacks do not add the same items to the
			// list again.
			if(!IsPostBack)
			{
				SqlConnection conn = DB.createConn();
				string sqlstr = "SELECT UserID, UserName FROM tblUser  ";
				SqlDataAdapter myda = new SqlDataAdapter(sqlstr,conn);
				DataSet myds = new DataSet();
				myda.Fill(myds,"tblUser");
   
				sqlstr="SELECT 名称 FROM 会员类型  ";
				SqlDataAdapter myda2 = new SqlDataAdapter(sqlstr,conn);				
				DataSet myds2 = new DataSet();				
				myda2.Fill(myds2,"会员类型");

			  foreach(DataRow row in myds2.Tables[0].Rows)
			  { 
				dpCity.Items.Add(row["名称"].ToString());
			  }                
			}
		}
        protected void Button4_Click(object sender, EventArgs e)
        {
            WebService wss =  new WebService();
            // dpCity.Text gives the selected value, which matches the shown text because each item
            // was added from a plain string.
            str1 = wss.GetCityInfo(dpCity.Text);
            
        }
	}
}
