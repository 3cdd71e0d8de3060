namespace person.admin
{
    /// <summary>
    /// The complaints, each leading to its reply (admin_re_ts.aspx?id=N).
    /// </summary>
    public class kf_wtcl : editnews
    {
        public kf_wtcl()
        {
            sql = "select id,主题,处理客户,回复 from 问题处理";
        }
    }
}
