using System.Configuration;
using System.Data.SqlClient;

/// <summary>
/// The shop's database: every page opens its connections here.
/// </summary>
public class DB
{
    /// <summary>
    /// A new, closed connection on the connection string "person" of web.config.
    /// </summary>
    public static SqlConnection createConn()
    {
        return new SqlConnection(ConfigurationManager.ConnectionStrings["person"].ConnectionString);
    }
}
