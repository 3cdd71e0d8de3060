/*
 * Registers a new member. Page_Load reads the kind request parameter and, on the first request,
 * fills the membership-type and sex drop-downs. Button1_Click validates the form, looks up the
 * chosen type's 积分比例 through getFieldVaule, inserts a row into tblUser and stores the user name in
 * Session["User"]. The kind value decides both which fields are shown and whether the browser is
 * sent to index.aspx after registering.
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
    
    
    public partial class Reg : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Set in Page_Load on every request, before the click handler runs. It defaults to "0"
        /// when the parameter is absent.
        /// </summary>
        public string kind;

        
        protected void Button1_Click(object sender, System.EventArgs e)
        {
            SqlConnection Conn;
            Conn = DB.createConn();
            
            // The checks run in order: user name, password, then password confirmation. Each
            // failing check writes an alert script and returns before anything is inserted.
            if ((txtUserName.Text.ToString().Length == 0))
            {
                Response.Write("<script>alert('用户名称未填写')</script>");
                return;
            }
            
            if ((txtPsw.Text.ToString().Length == 0))
            {
                Response.Write("<script>alert('密码未填写')</script>");
                return;
            }
            
            if ((txtPsw.Text.ToString() != txtPsw1.Text.ToString()))
            {
                Response.Write("<script>alert('二次密码输入不正确')</script>");
                return;
            }
            
            string UserID = txtUserName.Text;
            string Psw = txtPsw.Text;
            string Weight = txtWeight.Text;
            string Sex = dplSex.Text;
            string Bm = dplBm.Text;
           
            string Old = txtOld.Text;

            // Relies on the selected type existing in 会员类型, which holds because dplBm is filled
            // from that table.
            string ji = this.getFieldVaule(dplBm.Text);
             
            string Bz=txtNode.Text;

            string Kind = txtZh.Text;

            
            // Concat turns a null Weight into "", so both null and empty weights are stored as 0
            // in the 积分 column.
            if ((string.Concat(Weight,"") == ""))
            {
                Weight = "0";
            }
            
            string strSql = "Insert into tblUser(UserName,Psw,积分,性别,会员类型,年龄,积分率,备注,KIND,联系方式) values ( " +
                    "@UserName, " +
                    "@Psw," +
                    "@Weight, " +
                    "@Sex, " +
                    "@Bm, " +
                    "@Old,@Ji, " +
                    "@Bz, " +
                    "@Kind, " +
                    "@Contact)";  
           
            
            SqlCommand Cmd2 = new SqlCommand(strSql, Conn);
            Cmd2.Parameters.AddWithValue("@UserName", UserID);
            Cmd2.Parameters.AddWithValue("@Psw", Psw);
            Cmd2.Parameters.AddWithValue("@Weight", Weight);
            Cmd2.Parameters.AddWithValue("@Sex", Sex);
            Cmd2.Parameters.AddWithValue("@Bm", Bm);
            Cmd2.Parameters.AddWithValue("@Old", Old);
            Cmd2.Parameters.AddWithValue("@Ji", ji);
            Cmd2.Parameters.AddWithValue("@Bz", Bz);
            // @Kind takes the field kind from the request, while @Contact takes the local Kind
            // read from txtZh. The two names differ only in case.
            Cmd2.Parameters.AddWithValue("@Kind", kind);
            Cmd2.Parameters.AddWithValue("@Contact", Kind);
            Conn.Open();
            Cmd2.ExecuteNonQuery();
            Conn.Close();
            // The new user name becomes the session user that the user-info pages read.
            Session["User"] = txtUserName.Text.ToString();
            Response.Write("<script>alert('注册成功')</script>");
            // For any kind other than "0" the response ends here, so the redirect script below is
            // written only for kind "0".
            if (kind != "0")
            {
                Response.End();
            }
            Response.Write("<script>location.href='index.aspx';</script>");
        }
        
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
            kind = Request.Params["kind"];

            if (kind == null)
            {
                kind = "0";
            }
            // Hides the two labels and the height and weight boxes for kind "0". This runs before
            // the postback check, so it applies on every request.
            if (kind == "0")
            {
                Label1.Visible = false;
                Label2.Visible = false;
                txtHeight.Visible = false;
                txtWeight.Visible = false;
            }
            // The drop-downs are filled only on the first request. Postbacks return before any
            // query runs.
            if (IsPostBack)
            {
                return;
            }
            string strSql;
            SqlConnection Conn;
            Conn = DB.createConn();
            strSql = "select * from 会员类型";
            SqlDataAdapter aa1 = new SqlDataAdapter(strSql,
                                      Conn);
            DataSet ds1 = new DataSet();
            aa1.Fill(ds1, "会员类型");
            foreach (DataRow bb1 in ds1.Tables[0].Rows)
            {
                dplBm.Items.Add(bb1["名称"].ToString());
            }

            dplSex.Items.Add("男");
            dplSex.Items.Add("女");

        }
        
        /// <summary>
        /// Returns the 积分比例 value of the 会员类型 row whose 名称 equals strField. Rows[0] throws if no
        /// row matches, so strField must be an existing type name. The connection is opened before
        /// Fill, so Fill leaves it open and the explicit Close is needed.
        /// </summary>
        private string getFieldVaule(string strField)
        {
            
            string strSql;
            strSql = "select * from 会员类型  where 名称=@name";
            SqlConnection Conn;
            Conn = DB.createConn();

            Conn.Open(); 
            
            SqlDataAdapter aa1 = new SqlDataAdapter(strSql,
                                      Conn);
            aa1.SelectCommand.Parameters.AddWithValue("@name", strField);
            DataSet ds1 = new DataSet();
            DataRow rs;
            aa1.Fill(ds1, "会员类型");
            Conn.Close();
            rs = ds1.Tables["会员类型"].Rows[0]; 

            return rs["积分比例"].ToString();
       }

        
        protected DefaultProfile Profile
        {
            get
            {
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
