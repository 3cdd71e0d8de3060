namespace person.admin
{
    public partial class admin_re
    {
        protected System.Web.UI.WebControls.Label lbtitle;
        protected System.Web.UI.WebControls.Label Lbid;
        protected System.Web.UI.WebControls.TextBox tbly;
        protected System.Web.UI.WebControls.TextBox tbre;
    }
}
