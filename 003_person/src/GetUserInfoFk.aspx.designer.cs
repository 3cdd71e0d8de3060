namespace person
{
    public partial class GetUserInfoFk
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.DropDownList dpName;
        protected System.Web.UI.WebControls.Button Button1;
    }
}
