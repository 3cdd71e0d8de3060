/*
 * Lists every product row from 商品 in a drop-down on the first request. When Button2 is clicked, it
 * sends the selected product's ID to WebService.GetSubjectDetail and stores the result in str1 for
 * the markup. Items are built as "ID-所属大类-商品名称", and the handler recovers the ID from that text.
 */
namespace person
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
    
    
    public class GetUserInfo_1 : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        // The return type of the method that is expression evaluated in markup cannot be determined, so the method will not be accessable from code behind. To workaround this issue assign the return value to a Page member.
        public string str1;

        protected DropDownList dpSubject;
        protected Button Button2;
        protected HtmlForm Form1;
        
        /// <summary>
        /// All queries run only on the first request. Fill opens and closes the connection on its
        /// own, so it is never opened here.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if ((Page.IsPostBack == false))
            {
                // Put user code to initialize the page here
                SqlConnection thisConn;
                thisConn = DB.createConn();
                
                string sql = "SELECT UserID, UserName FROM tblUser  ";
                SqlDataAdapter upd = new SqlDataAdapter(sql, thisConn);
                DataSet rs = new DataSet();
                upd.Fill(rs, "tblUser");
                
                sql = "SELECT 名称 FROM 会员类型  ";
                SqlDataAdapter upd1 = new SqlDataAdapter(sql, thisConn);
                DataSet rs1 = new DataSet();
                upd1.Fill(rs1, "会员类型");
               
                sql = "SELECT * FROM 商品";
                SqlDataAdapter upd2 = new SqlDataAdapter(sql, thisConn);
                DataSet rs2 = new DataSet();
                upd2.Fill(rs2, "商品");
                foreach (DataRow r in rs2.Tables[0].Rows)
                {
                    
                    // For example, ID 12, category "A" and name "B" give "12-A-B". A hyphen inside
                    // the category or name does not disturb the ID, which stays the first segment
                    // as long as the ID itself has no hyphen.
                    dpSubject.Items.Add(r["ID"].ToString() + "-"  + r["所属大类"].ToString()+ "-"+r["商品名称"].ToString());
                }
            }
        }
        
        protected void Button2_Click(object sender, System.EventArgs e)
        {
            WebService b = new WebService();
            // Split('-')[0] keeps only the leading ID, so "12-A-B" yields "12".
            str1 = b.GetSubjectDetail(dpSubject.Text.Split('-')[0]);
        }
        
        protected DefaultProfile Profile
        {
            get
            {
                // Casts the request's profile to DefaultProfile, which throws if the configured
                // profile is of an incompatible type.
                return ((DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected HttpApplication ApplicationInstance
        {
            get
            {
                return this.Context.ApplicationInstance;
            }
        }
    }
}
