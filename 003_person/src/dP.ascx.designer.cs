public partial class ADMIN_dP
{
    protected System.Web.UI.WebControls.DropDownList dpName;
    protected System.Web.UI.WebControls.Button Button1;
}
