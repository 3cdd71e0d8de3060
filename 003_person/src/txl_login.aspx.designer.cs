namespace person
{
    public partial class txl_login
    {
        protected System.Web.UI.WebControls.TextBox tname;
        protected System.Web.UI.WebControls.TextBox tpass;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
