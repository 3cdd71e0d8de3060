namespace person
{
    public partial class Edit
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblID;
        protected System.Web.UI.WebControls.TextBox txtUserName;
        protected System.Web.UI.WebControls.TextBox txtPsw;
        protected System.Web.UI.WebControls.TextBox txtWeight;
        protected System.Web.UI.WebControls.TextBox txtOld;
        protected System.Web.UI.WebControls.TextBox txtHeight;
        protected System.Web.UI.WebControls.TextBox txtNode;
        protected System.Web.UI.WebControls.Button Button2;
    }
}
