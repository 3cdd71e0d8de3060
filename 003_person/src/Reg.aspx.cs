/*
 * Declares, as fields of a partial page class, the drop-down lists, text boxes, labels, button and
 * form that the registration page markup binds to, so code in this class can reach those controls
 * by name; no behaviour is defined here.
 */
namespace person
{
    using System.Data.SqlClient;
    using System.Web.Profile;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;    

	public partial class Reg : System.Web.UI.Page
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
	}
}
