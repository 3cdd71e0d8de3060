/*
 * Code-behind whose only handler sends the user to admin_exit.aspx when Button2 is clicked.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
namespace person.admin
{
    public partial class uleft : System.Web.UI.Page
    {


        protected void Button2_Click(object sender, EventArgs e)
        {
            Response.Redirect("admin_exit.aspx");
        }
    }
}
