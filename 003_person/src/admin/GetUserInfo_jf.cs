/*
 * Shows the 积分 table in a grid, optionally deleting one row first. It builds strS as HTML text
 * that states the session user's points and names the rows whose 积分 does not exceed them.
 * Page_Load does this only on the first request, in order: the delete when an id parameter is
 * present, then BindGrid, then GetUserjf, then the filtered query.
 */
namespace person.admin
{
    using System;
    using System.Data;
    using System.Web.Profile;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    public class GetUserInfo_jf : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// The table name is spliced into each SQL string, since a table name cannot be passed as a
        /// parameter.
        /// </summary>
        public string tblName="积分";

        protected DataGrid DataGrid1;
        protected Label lbl_noResult;
        protected Label lbl_count;
        protected HtmlForm Form1;

        // The return type of the method that is expression evaluated in markup cannot be determined, so the method will not be accessable from code behind. To workaround this issue assign the return value to a Page member.
        protected DefaultProfile Profile {
            get {
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected HttpApplication ApplicationInstance {
            get {
                return this.Context.ApplicationInstance;
            }
        }

        public string strS;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            if ((Page.IsPostBack == false))
            {
                SqlConnection thisConn;
                thisConn = DB.createConn();

                thisConn.Open(); 

                string sql; 

                // Any first-load request carrying an id parameter deletes the row with that id
                // before the grid is bound, so the grid already omits it.
                if( Request.Params["id"]!=null)   
                {  
                sql = "delete   " + tblName + " where id=@id"; 
                SqlCommand  Cmd1 =new SqlCommand(sql,thisConn); 
                Cmd1.Parameters.AddWithValue("@id", Request.Params["id"]);
                Cmd1.ExecuteNonQuery(); 
                Cmd1.Connection.Close();
                thisConn.Close();
                }

                this.BindGrid();

                // Convert.ToString turns a missing session user into an empty string instead of
                // throwing.
                string strId = GetUserjf(Convert.ToString(Session["User"]));

                strS += "您的 积分数为 "+strId+"<br>"; 
                
                 
                // Lists rows whose 积分 is at most the user's points, highest first. For example,
                // with 300 points a row of 250 is listed and a row of 400 is not.
                sql = "select * from "+tblName+" where 积分<=@jf order by 积分 desc";

               SqlDataAdapter aa2 = new SqlDataAdapter(sql,
                                          thisConn);
               aa2.SelectCommand.Parameters.AddWithValue("@jf", strId.Trim());

               DataSet ds2 = new DataSet();

               // If a delete ran, thisConn is already closed and Fill opens and closes it itself.
               // Otherwise the connection stays open until the Close that follows.
               aa2.Fill(ds2,tblName);
               thisConn.Close();
                strS += "您只能兑换以下商品<BR>--------------------------------------------------<BR>";
                foreach (DataRow bb4 in ds2.Tables[0].Rows)  
                                        {
                strS+="<BR>  "+bb4["名称"].ToString();
                }
            }
            
            
        }  
        
        /// <summary>
        /// Loads every row of the table over its own connection, highest 积分 first. It binds the
        /// rows to DataGrid1 and shows their count in lbl_count.
        /// </summary>
        private void BindGrid()  
                                        {
            string sql;
            sql = "select * from "+tblName+" order by 积分 desc" ;
            SqlConnection thisConn;
            thisConn = DB.createConn();
            SqlDataAdapter aa2 = new SqlDataAdapter(sql,
                                                                thisConn);
            DataSet ds2 = new DataSet();
            aa2.Fill(ds2,tblName);
            DataGrid1.DataSource = ds2.Tables[tblName];
            DataGrid1.DataBind();
            lbl_count.Text = ds2.Tables[tblName].Rows.Count.ToString();  
        } 
        
        /// <summary>
        /// Reads the 积分 of the first tblUser row matching the user name. A missing row, a NULL
        /// value (whose ToString is empty) or an empty value all yield "0", so callers always get a
        /// non-empty string.
        /// </summary>
        public string GetUserjf(string UserID)
        {
            string strId = null;  
            SqlConnection Conn=DB.createConn();
            Conn.Open();

            //获取积分

            SqlCommand aa1=new SqlCommand("select 积分 from tbluser " +
                                                          " where  username=@username",
                                                                Conn);
            aa1.Parameters.AddWithValue("@username", UserID);
            SqlDataReader dr1=aa1.ExecuteReader();
            if(dr1 .Read())
            { 
            strId=dr1[0].ToString();  
            dr1.Close() ;
            }
            Conn.Close();
            if (strId == null || strId == "")
            {
                return "0";
            }
            else
            {
                return strId;
            }

        }   
    }

}
