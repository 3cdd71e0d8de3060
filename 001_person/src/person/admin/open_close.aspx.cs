/*
 * Maintains the rows of the table "商品类型": it lists them, adds a row by its 名称 column, changes the
 * 名称 of one row, and deletes a row given an id request value. Edit mode starts from an Editid
 * request value, where Page_Load swaps AddButton for EditButton, stores the id in
 * EditButton.ToolTip and prefills the text boxes. EditButton_Click and getFieldVaule both read the
 * row id back from that ToolTip, so it is the state joining the first request to the later
 * postback. ExeSql runs the parameterized changes, and BindGrid refreshes the grid and count
 * afterwards.
 */
namespace person.admin
{
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Web.SessionState;
    using System.Web.Profile;

    using System.Data.SqlClient;

    public class Info_xy : Page, IRequiresSessionState
    {
        public string tblName = "商品类型";
        protected DataGrid DataGrid1;
        protected HtmlForm Form1;
        protected Label lbl_count;
        protected Label lbl_noResult;
        protected TextBox txtRate;
        protected TextBox txtTitle;
        protected Button AddButton;
        protected Button EditButton;

        private void BindGrid()
        {
            string selectCommandText = "select * from " + this.tblName;
            SqlConnection connection = DB.createConn();
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, connection);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, this.tblName);
            this.DataGrid1.DataSource = dataSet.Tables[this.tblName];
            this.DataGrid1.DataBind();
            this.lbl_count.Text = dataSet.Tables[this.tblName].Rows.Count.ToString();
        }

        /// <summary>
        /// Returns false after writing an alert script into the response when the trimmed title is
        /// empty; txtRate is not checked.
        /// </summary>
        private bool CheckPut()
        {
            if (this.txtTitle.Text.Trim() == "")
            {
                Response.Write("<script>alert(\"请输入完整资料!\");</script>");
                return false;
            }
            return true;


        }

        /// <summary>
        /// Opens a fresh connection per call and adds every given parameter, so the delete passes
        /// one and the update passes two; the finally block closes the connection even if the
        /// command throws.
        /// </summary>
        private void ExeSql(string str1, params SqlParameter[] parameters)
        {
            SqlConnection connection = DB.createConn();
            connection.Open();
            SqlCommand command = new SqlCommand(str1, connection);
            command.Parameters.AddRange(parameters);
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

        /// <summary>
        /// Selects the row whose id equals EditButton.ToolTip, so it must run after the ToolTip is
        /// set; each call is a separate query, and if no row matches, Rows[0] throws.
        /// </summary>
        private string getFieldVaule(string strField)
        {
            string selectCommandText = "select * from " + this.tblName + " where id=@id";
            SqlConnection conn = DB.createConn();
            conn.Open();
            SqlDataAdapter adapter = new SqlDataAdapter(selectCommandText, conn);
            adapter.SelectCommand.Parameters.AddWithValue("@id", this.EditButton.ToolTip);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, this.tblName);
            conn.Close();
            DataRow dr = dataSet.Tables[this.tblName].Rows[0];
            return dr[strField].ToString();

        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The delete runs before the edit check and before BindGrid, so the grid never
                // shows the removed row.
                if (Request.Params["id"] != null)
                {
                    string strSql = "delete   " + this.tblName + " where id=@id";
                    ExeSql(strSql, new SqlParameter("@id", Request.Params["id"]));
                }
                if (Request.Params["Editid"] != null)
                {
                    this.AddButton.Visible = false;
                    this.EditButton.Visible = true;
                    this.EditButton.ToolTip = Request.Params["Editid"];
                    this.txtTitle.Text = getFieldVaule("名称");
                    // The "ID" column value goes into txtRate, and each getFieldVaule call queries
                    // the database again.
                    this.txtRate.Text = getFieldVaule("ID"); 
                }
                this.BindGrid();
            }
        }

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// Updates only 名称 of the row named by the ToolTip, then returns the page to add mode even
        /// when CheckPut rejected the input.
        /// </summary>
        protected void EditButton_Click(object sender, EventArgs e)
        {
            if (CheckPut())
            {
                string strSql = "Update " + this.tblName + " set 名称= @title where id=@id";
                ExeSql(strSql, new SqlParameter("@title", this.txtTitle.Text.Trim()), new SqlParameter("@id", this.EditButton.ToolTip));
            }
            this.BindGrid();
            this.AddButton.Visible = true;
            this.EditButton.Visible = false;
        }

        /// <summary>
        /// Inserts only 名称, leaving txtRate unused, and rebinds the grid whether or not CheckPut
        /// passed.
        /// </summary>
        protected void AddButton_Click(object sender, EventArgs e)
        {

            if (CheckPut())
            {
                string strSql = "Insert into " + this.tblName + "(名称) values ( @title)";
                ExeSql(strSql, new SqlParameter("@title", this.txtTitle.Text.Trim()));
            }
            this.BindGrid();
        }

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

    /// <summary>
    /// The start-service page: it only shows its markup.
    /// </summary>
    public class open_close : Page
    {
    }
}
