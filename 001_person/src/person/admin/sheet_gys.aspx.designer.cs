namespace person.admin
{
    public partial class sheet_gys
    {
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.TextBox tbtitle;
        protected System.Web.UI.WebControls.Label l1;
        protected System.Web.UI.WebControls.Label l2;
        protected System.Web.UI.WebControls.Label l3;
        protected System.Web.UI.WebControls.Label l4;
        protected System.Web.UI.WebControls.Label l5;
        protected System.Web.UI.WebControls.Label l7;
        protected FreeTextBoxControls.FreeTextBox Freetextbox1;
    }
}
