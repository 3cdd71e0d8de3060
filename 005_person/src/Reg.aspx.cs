using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace person
{
    public class Reg : System.Web.UI.Page
    {
        protected DropDownList dplBm;
        protected DropDownList dplSex;
        protected TextBox txtUserName;
        protected TextBox txtPsw;
        protected TextBox txtPsw1;
        protected Label Label1;
        protected TextBox txtWeight;
        protected TextBox txtOld;
        protected Label Label2;
        protected TextBox txtHeight;
        protected TextBox txtZh;
        protected TextBox txtNode;
        protected Button Button1;
        protected HtmlForm form1;

        public String kind;
        protected void Button1_Click(object sender, EventArgs e)
        {
            SqlConnection conn = DB.createConn();       //公共类里生成调用
            conn.Open();
            if (txtUserName.Text.ToString().Length == 0)
            {
                Response.Write("<script>alert('用户名称未填写')</script>");
                return;
            }
            if (txtPsw.Text.ToString().Length == 0)
            {
                Response.Write("<script>alert('密码未填写')</script>");
                return;
            }
            if (txtPsw.Text.ToString() != txtPsw1.Text.ToString())
            {
                Response.Write("<script>alert('二次密码输入不正确')</script>");
                return;
            }



            String UserName = txtUserName.Text;
            String strPass = txtPsw.Text;
            String zfz = txtWeight.Text;
            String userSex = dplSex.Text;
            String userType = dplBm.Text;
            String userAge = txtOld.Text;
            String userNun = txtHeight.Text;

            String tel = txtNode.Text;
            String zh = txtZh.Text;
            String Sql = "Insert into tblUser(UserName,Psw,积分,性别,会员类型,年龄,积分率,备注,KIND,联系方式) values (@UserName, @Psw, @Points, @Sex, @UserType, @Age, @PointRate, @Note, @Kind, @Contact)";
            SqlCommand cmd = new SqlCommand(Sql, conn);
            cmd.Parameters.AddWithValue("@UserName", UserName);
            cmd.Parameters.AddWithValue("@Psw", strPass);
            cmd.Parameters.AddWithValue("@Points", zfz);
            cmd.Parameters.AddWithValue("@Sex", userSex);
            cmd.Parameters.AddWithValue("@UserType", userType);
            cmd.Parameters.AddWithValue("@Age", userAge);
            cmd.Parameters.AddWithValue("@PointRate", userNun);
            cmd.Parameters.AddWithValue("@Note", tel);
            cmd.Parameters.AddWithValue("@Kind", (object)kind ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@Contact", zh);
            cmd.ExecuteNonQuery();
            Session["User"] = txtUserName.Text.ToString();
            Response.Write("<script>alert('注册成功')</script>");
            if (kind != "0")
            {
                Response.End();
            }
            Response.Write("<script>location.href='index.aspx';</script>");
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            kind = Request.Params["kind"];
            if (kind == null)
            {
                kind = "0";
            }
            if (kind == "0")
            {
                Label1.Visible = false;
                Label2.Visible = false;
                txtHeight.Visible = false;
                txtWeight.Visible = false;
            }
            String Sql = "select * from 会员类型";
            SqlConnection conn = DB.createConn();
            SqlDataAdapter adp = new SqlDataAdapter(Sql, conn);
            DataSet ds = new DataSet();
            adp.Fill(ds, "会员类型");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dplBm.Items.Add(dr["名称"].ToString());
            }
            dplSex.Items.Add("男");
            dplSex.Items.Add("女");
        }

    }
}
