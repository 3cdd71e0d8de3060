/*
 * Declares an empty page class in the person namespace, with no members or handlers of its own.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace person
{
    public class getuserinfo_jf : System.Web.UI.Page
    {
    }
}
