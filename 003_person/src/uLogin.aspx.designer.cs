namespace person
{
    public partial class uLogin
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox tname;
        protected System.Web.UI.WebControls.TextBox tpass;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
