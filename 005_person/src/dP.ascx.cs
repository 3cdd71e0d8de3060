/*
 * Shows or hides signed-in user links depending on whether Session["User"] holds a value.
 * Page_Load reads Session["User"] and Session["kind"] on every load, and LinkButton1_Click clears
 * Session["User"] and redirects to index.aspx, where these controls are hidden.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace person
{
    public class Adrot : System.Web.UI.UserControl
    {
        protected Label Label1;
        protected HyperLink HyperLink1;
        protected HyperLink hpEdit;
        protected LinkButton lB;
        protected HyperLink HyperLink2;
        protected HyperLink hlpOver;
        protected HyperLink HyperLink3;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if Session["User"] holds a non-string, and any
            // non-null string, even an empty one, counts as logged in.
            if (((string)Session["User"]) != null)
            {
                Label1.Visible = true;
                HyperLink1.Visible = true;
                lB.Visible = true;
                HyperLink2.Visible = true;
                hpEdit.Visible = true;
                hlpOver.Visible = true;
                hpEdit.NavigateUrl = "Edit.aspx?id=" + Session["User"];
                Label1.Text = Session["User"] + "已经登陆了";
                // Only the exact string "1" selects the first text; null or any other value takes
                // the else branch.
                if (((string)Session["kind"]) == "1")
                {
                    this.HyperLink1.Text = "发布 企业";
                }
                else
                {
                    this.HyperLink1.Text = "发布 个人求职简历";
                }
            }
            else
            {
                hpEdit.Visible = false;
                HyperLink2.Visible = false;
                Label1.Visible = false;
                HyperLink1.Visible = false;
                lB.Visible = false;
                hlpOver.Visible = false;
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            // Only User is cleared, so kind stays in the session, but Page_Load ignores kind while
            // User is null.
            Session["User"] = null;
            Response.Redirect("index.aspx");
        }
    }
}
