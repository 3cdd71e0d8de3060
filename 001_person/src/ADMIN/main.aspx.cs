namespace person.admin
{
    /// <summary>
    /// The back office's main frame after login: it only shows its markup.
    /// </summary>
    public class main : System.Web.UI.Page
    {
    }
}
