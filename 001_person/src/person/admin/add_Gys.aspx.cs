/*
 * Lists the rows of the admin table in a grid with a row count, inserts a username and password
 * pair when Button1 is clicked, and deletes a row when the page is first requested with an id
 * value. Every path ends in BindGrid, so the grid and count show the table as it is after the
 * change. Each database step gets its own connection from DB.createConn.
 */
namespace person.admin
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Web;
    using System.Web.Profile;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class Info_Admin : Page, IRequiresSessionState
    {
        /// <summary>
        /// Concatenated into the select, insert and delete strings, so changing it retargets all
        /// three at once.
        /// </summary>
        public string tblName = "admin";
        protected Button Button1;
        protected DataGrid DataGrid1;
        protected HtmlForm Form1;
        protected Label lbl_count;
        protected Label lbl_noResult;
        protected TextBox txtPsw;
        protected TextBox txtTitle;

        /// <summary>
        /// Fills a DataSet table named after tblName and binds the grid to it; the adapter opens
        /// and closes the closed connection itself during Fill.
        /// </summary>
        private void BindGrid()
        {
            string selectCommandText = "select * from " + this.tblName;
            SqlConnection connection = DB.createConn();
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, connection);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, this.tblName);
            this.DataGrid1.DataSource = dataSet.Tables[this.tblName];
            this.DataGrid1.DataBind();
            // Shows the bound row count, for example 3 rows gives "3".
            this.lbl_count.Text = dataSet.Tables[this.tblName].Rows.Count.ToString();
        }

        protected void Button1_Click(object sender, EventArgs e)
        { 
            // Only the username is checked, so an empty password is still inserted.
            if (txtTitle.Text.Trim() == "")
                Response.Write("<script>alert(\"请输入完整资料!\");</script>");
            else
            {
                string insertStatement = "Insert into " + this.tblName + "(username,userpass) values ( @username, @userpass)";
                SqlConnection connection = DB.createConn();
                connection.Open();
                SqlCommand command = new SqlCommand(insertStatement, connection);
                command.Parameters.AddWithValue("@username", txtTitle.Text.Trim());
                command.Parameters.AddWithValue("@userpass", txtPsw.Text.Trim());
                // The finally block closes the connection even when the insert throws.
                try
                {
                    command.ExecuteNonQuery();
                }
                finally
                {
                    command.Connection.Close();
                    connection.Close();
                }
            }
            // Runs after both branches, so a rejected entry still rebinds the grid.
            this.BindGrid();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Request.Params looks in the query string, form, cookies and server variables, so an
            // id from any of them triggers the delete before the first bind.
            if (!IsPostBack)
            {
                if (Request.Params["id"] != null)
                {
                    string str2 = "delete   " + this.tblName + " where id=@id";
                    SqlConnection connection = DB.createConn();
                    connection.Open();
                    SqlCommand command = new SqlCommand(str2, connection);
                    command.Parameters.AddWithValue("@id", Request.Params["id"]);
                    command.ExecuteNonQuery();
                    command.Connection.Close();
                    connection.Close();
                }
                this.BindGrid();
            }
        }

        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // InitializeComponent runs before base.OnInit.
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}
