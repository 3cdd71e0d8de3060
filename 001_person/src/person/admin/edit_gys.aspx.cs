/*
 * Lists every 商品 row in a paged DataGrid, fills a category drop-down from 商品类型, and lets the user
 * delete rows or search within one category. datanew rebinds the full table and serves the first
 * load, paging, deletion and the reset button, while datanew1 binds a filtered query. The grid's
 * DataKeyField is set to id on every bind, so a delete can map a clicked row back to its database
 * key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

namespace person.admin
{
    public class edit_gys : System.Web.UI.Page, IRequiresSessionState
    {
        /// <summary>
        /// Set only on the first load; on a postback this instance field starts again as null.
        /// </summary>
        public string sisState;
        protected RadioButton RadioButton1;
        protected RadioButton RadioButton2;
        protected TextBox TextBox1;
        protected DropDownList dplKind;
        protected Button Button1;
        protected Button Button2;
        protected DataGrid dgnew;
        protected HtmlForm Form1;
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                sisState = Request.Params["id"];
                // The grid and its row count come from the database on each call; only the page
                // index survives across postbacks.
                datanew();
                SqlConnection cn = DB.createConn();

                String DataPath = "select * from 商品类型";

                SqlDataAdapter da = new SqlDataAdapter(DataPath, cn);
                DataSet ds = new DataSet();
                da.Fill(ds, "商品类型");
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Items are added by text alone, so each item's value equals its 名称, and
                    // datanew1 matches 所属大类 against that text.
                    dplKind.Items.Add(dr["名称"].ToString());
                }
            }
        }
        private void datanew()
        {
            SqlConnection cn = DB.createConn();

            String DataPath = "select * from 商品";

            SqlDataAdapter da = new SqlDataAdapter(DataPath, cn);
            DataSet ds = new DataSet();
            da.Fill(ds, "商品");
            dgnew.DataKeyField = "id";
            dgnew.DataSource = ds.Tables["商品"];
            dgnew.DataBind();
        }
        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            this.dgnew.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.dgnew_PageIndexChanged);
            this.dgnew.DeleteCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.dgnew_DeleteCommand);
            this.dgnew.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.dgnew_ItemDataBound);

        }
        #endregion

        private void dgnew_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            // Setting the index before rebinding makes the DataGrid slice the freshly loaded table
            // at the new page.
            dgnew.CurrentPageIndex = e.NewPageIndex;
            datanew();
        }
        //添加滑动效果与删除确认//
        private void dgnew_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Header, footer and pager rows are skipped; only data rows get the hover colour and
            // the delete prompt.
            if (((e.Item.ItemType == ListItemType.Item) || (e.Item.ItemType == ListItemType.AlternatingItem)))
            {
                // The old colour is kept in a page-global script variable c, which onmouseout
                // restores.
                e.Item.Attributes.Add("onmouseover", "c=this.style.backgroundColor;this.style.backgroundColor='#eeeeff'");
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=c;");
                ((LinkButton)e.Item.Cells[5].Controls[0]).Attributes.Add("onclick", "return confirm('真得要删除吗？')");
            }
        }

        //删除操作//
        private void dgnew_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // ItemIndex counts rows within the displayed page, and DataKeys is indexed the same
            // way, so the key matches the clicked row.
            string id = dgnew.DataKeys[e.Item.ItemIndex].ToString();
            SqlConnection cn = DB.createConn();
            SqlCommand da1 = new SqlCommand("delete from 商品 where id=@id", cn);
            da1.Parameters.AddWithValue("@id", id);
            cn.Open();
            da1.ExecuteNonQuery();
            cn.Close();
            // Deleting the only row on the last page leaves CurrentPageIndex past the end. For
            // example, with ten rows per page and eleven rows, deleting the eleventh from page
            // index 1 leaves one page, DataBind throws, and the catch rebinds page 0.
            try
            {
                datanew();
            }
            catch
            {
                if (dgnew.CurrentPageIndex > 0)
                {
                    dgnew.CurrentPageIndex = dgnew.CurrentPageIndex - 1;
                    datanew();
                }
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            datanew1();
        }

        private void datanew1()
        {
            SqlConnection cn = DB.createConn();
            string sql;
            if (RadioButton1.Checked)
            {
                // The keyword is concatenated inside SQL, so an empty box gives '%%' and lists the
                // whole category.
                sql = "select * from 商品 where 商品名称 like '%' + @keyword + '%' and  所属大类=@kind";
            }
            else
            {
                // The other radio button matches the id exactly, still limited to the chosen
                // category.
                sql = "select * from 商品 where id =@keyword and  所属大类=@kind";
            }
            SqlDataAdapter da = new SqlDataAdapter(sql, cn);
            da.SelectCommand.Parameters.AddWithValue("@keyword", TextBox1.Text);
            da.SelectCommand.Parameters.AddWithValue("@kind", dplKind.Text);
            DataSet ds = new DataSet();
            da.Fill(ds, "商品");
            dgnew.DataKeyField = "id";
            dgnew.DataSource = ds.Tables["商品"];
            dgnew.DataBind();
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            // Restores the unfiltered list after a search.
            datanew();
        }

        protected void dgnew_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
