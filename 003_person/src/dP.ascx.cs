/*
 * A user-control form of the same lookup. On first load it lists tblUser rows as "UserID-UserName"
 * in dpName, filtered by Session["User"] when that is not empty, and fills two more DataSets.
 * Button1_Click passes the ID before the first hyphen to WebService.GetUserInfoFk and stores the
 * result in str1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class ADMIN_dP : System.Web.UI.UserControl
{
    public string str1;
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SqlConnection cn = DB.createConn();

            string strSql = "SELECT UserID, UserName FROM tblUser  ";
            // An empty session name leaves the query unfiltered, so all users appear.
            if (Session["User"].ToString() != "")
            {
                strSql = strSql + "where UserName=@UserName";
            } 

            SqlDataAdapter myCommand = new SqlDataAdapter(strSql, cn);
            // The parameter is bound even when the query has no WHERE clause; in that case it is
            // not referenced.
            myCommand.SelectCommand.Parameters.AddWithValue("@UserName", Session["User"].ToString());
            DataSet myDataSet = new DataSet();
            myCommand.Fill(myDataSet, "tblUser");
            foreach (DataRow sdr in myDataSet.Tables[0].Rows)
            {
                dpName.Items.Add(sdr["UserID"].ToString() + "-" + sdr["UserName"].ToString());
            }
            strSql = "SELECT 名称 FROM 会员类型  ";
            myCommand = new SqlDataAdapter(strSql, cn);
            myDataSet = new DataSet();
            myCommand.Fill(myDataSet, "会员类型");

            strSql = "SELECT * FROM 商品";
            myCommand = new SqlDataAdapter(strSql, cn);
            myDataSet = new DataSet();
            myCommand.Fill(myDataSet, "商品");
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        WebService WebService1 = new WebService();
        // Selecting "12-guest" passes "12".
        str1 = WebService1.GetUserInfoFk(dpName.Text.Split('-')[0]);

    }
}
