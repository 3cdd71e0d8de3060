namespace person.admin
{
    /// <summary>
    /// The guest book, each entry leading to its reply (admin_re.aspx?id=N).
    /// </summary>
    public class admin_guest : editnews
    {
        public admin_guest()
        {
            sql = "select id,title,re from guest";
        }
    }
}
