namespace person.admin
{
    public partial class edit_tzs
    {
        protected System.Web.UI.WebControls.DataGrid dgnew;
    }
}
