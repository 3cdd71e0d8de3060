/*
 * Shows one member's record from tblUser, chosen by the id query parameter, and lets it be edited
 * and approved. Page_Load does its work only on the first request: it checks the viewer against
 * the session, fills the text boxes and stores the encoded user name in Label1. On postback,
 * Button1_Click writes the edited fields back and Button2_Click marks the record approved. Both
 * handlers read the target user name from Label1, not from the query string. A failed check
 * answers with a script alert or ends the response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace person
{
    public partial class Edit : System.Web.UI.Page
    {
        /// <summary>
        /// Set only during the first load; the click handlers find the user name through Label1
        /// instead.
        /// </summary>
        public string newid;

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Only the member himself, or an admin, saves a member's data.
            if (HttpUtility.HtmlDecode(Label1.Text) != Convert.ToString(Session["User"]) && Convert.ToString(Session["admin"]) != "True")
            {
                Response.Write("<script>alert('对不起，没有修改的权限')</script>"); return;
            }
            SqlConnection myConnection = DB.createConn();
            // An empty user name or password stops the save with an alert before any database
            // work.
            if (txtUserName.Text.ToString().Length == 0)
            {
                Response.Write("<script>alert('用户名称未填写')</script>"); return;
            }
          
            if (txtPsw.Text.ToString().Length == 0)
            {
                Response.Write("<script>alert('密码未填写')</script>"); return;
            }
            string newPsw = txtPsw.Text;
            string newscore = txtWeight.Text;
            string newold = txtOld.Text;
            string newheight = txtHeight.Text;
            string newnode = txtNode.Text;
            string updateUser;
            // The first form also writes the password; the second leaves the stored password
            // unchanged.
            if (newPsw.ToString() != "")
            {

                updateUser = "Update tblUser set   Psw=@Psw,积分=@score,年龄=@old,积分率=@height,备注=@node where UserName=@UserName";
            }
            else
            {
                updateUser = "Update tblUser set   积分=@score,年龄=@old,积分率=@height,备注=@node where UserName=@UserName";
            }
            SqlCommand Command6 = new SqlCommand(updateUser, myConnection);
            Command6.Parameters.AddWithValue("@Psw", newPsw);
            Command6.Parameters.AddWithValue("@score", newscore);
            Command6.Parameters.AddWithValue("@old", newold);
            Command6.Parameters.AddWithValue("@height", newheight);
            Command6.Parameters.AddWithValue("@node", newnode);
            // Label1 holds the HTML-encoded id, so decoding gives back the raw user name, e.g.
            // "a&amp;b" becomes "a&b" again.
            Command6.Parameters.AddWithValue("@UserName", HttpUtility.HtmlDecode(Label1.Text));
            // The connection is opened only after all checks pass, so an early return leaves
            // nothing open.
            myConnection.Open();
            Command6.ExecuteNonQuery();
            myConnection.Close();
            Response.Write("<script>alert('修改成功')</script>");
        }
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                newid = Request.Params["id"];
                // Encoding keeps markup in the id from rendering on the page; the label's text is
                // kept across postbacks and decoded before use.
                Label1.Text = HttpUtility.HtmlEncode(newid);
                // A member opens only his own data; a back-office login (uLogin sets kind) opens
                // another's to approve it.
                if (newid != Convert.ToString(Session["User"]) && Session["kind"] == null)
                {
                    Response.Write("对不起，没有权限");
                    // Response.End stops the page here, so no record is loaded for a viewer
                    // without rights.
                    Response.End();
                }
                SqlConnection myConnection = DB.createConn();
                myConnection.Open();
                SqlCommand Command = new SqlCommand("select * from tblUser where UserName=@UserName", myConnection);
                // A missing id is searched as an empty name instead of being sent as a null
                // parameter value.
                Command.Parameters.AddWithValue("@UserName", newid ?? "");
                SqlDataReader NewReader = Command.ExecuteReader();
                if (NewReader.Read())
                {
                    txtUserName.Text = NewReader["UserName"].ToString();
                    txtPsw.Text = NewReader["Psw"].ToString();
                    txtNode.Text = NewReader["备注"].ToString();
                    txtWeight.Text = NewReader["积分"].ToString();
                    txtOld.Text = NewReader["年龄"].ToString();
                    txtHeight.Text = NewReader["积分率"].ToString();
                    lblID.Text = lblID.Text + "会员类型为:   " + HttpUtility.HtmlEncode(NewReader["会员类型"].ToString());
                    // Only admins can edit the two fields filled from 积分 and 积分率; for everyone
                    // else they are shown read-only.
                    if (Convert.ToString(Session["admin"]) != "True")
                    {
                        txtWeight.Enabled = false;
                        txtHeight.Enabled = false;
                    }
                    // The approve button shows whenever isApply is anything other than "1",
                    // including a database null, which converts to an empty string.
                    if (NewReader["isApply"].ToString() != "1")
                    {
                        Button2.Visible = true;
                    }
                    NewReader.Close();

                }
                else
                {
                    // With no matching user, the reader and connection are closed before
                    // Response.End ends the request.
                    NewReader.Close();
                    Response.Write("对不起参数有误");
                    myConnection.Close();
                    Response.End();
                }
                myConnection.Close();
            }
        }
        protected void Button2_Click(object sender, EventArgs e)
        {
            // Approval needs the kind flag set at back-office login; the admin flag alone is not
            // enough.
            if (Session["kind"] == null)
            {
                Response.Write("<script>alert('对不起，没有审核的权限')</script>"); return;
            }
            SqlConnection myConnection = DB.createConn();
            myConnection.Open();
            string updateUser = "Update tblUser set  isapply=1 where UserName=@UserName";
            SqlCommand Command6 = new SqlCommand(updateUser, myConnection);
            Command6.Parameters.AddWithValue("@UserName", HttpUtility.HtmlDecode(Label1.Text));
            Command6.ExecuteNonQuery();
            myConnection.Close();
            // After a successful approval, the alert is followed by closing the browser window.
            Response.Write("<script>alert('审核成功');window.close();</script>");
        }
    }
}
