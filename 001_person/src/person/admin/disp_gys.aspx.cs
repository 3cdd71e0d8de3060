/*
 * Shows one row of the 商品 table, chosen by the "id" request parameter, in read-only labels and an
 * editable note box. On save, the note is written twice, as a new intructs_aib row and onto the
 * intructs_aidg row with the same id, and the user is sent to finddog.aspx. Label1 carries the id
 * from the first load to the click, so the save depends on the id in view state, not on the
 * request.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace person.admin
{
    public partial class sheet_gys : System.Web.UI.Page
    {

        /// <summary>
        /// Fills the controls only on the first GET, so a postback keeps the user's edited note
        /// instead of reloading it from the database.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            if (!IsPostBack)
            {
                Label1.Text = Request.Params["id"];
                SqlConnection conn = DB.createConn();
                conn.Open();
                string id = Request.Params["id"];
                // The encoded id is what Button1_Click later reads back as the key; a plain
                // numeric id such as 42 passes through HtmlEncode unchanged.
                Label1.Text = HttpUtility.HtmlEncode(id);
                SqlCommand read_us = new SqlCommand("select * from 商品 where id=@id", conn);
                // A missing id becomes DBNull, and "id = NULL" matches no row in SQL, so every
                // control keeps its empty default.
                read_us.Parameters.AddWithValue("@id", (object)id ?? DBNull.Value);
                SqlDataReader reader_us;
                reader_us = read_us.ExecuteReader();

                // If several rows share the id, each pass overwrites the controls, so the last row
                // read is the one shown.
                while (reader_us.Read())
                {
                    tbtitle.Text = reader_us["商品名称"].ToString();
                    l1.Text = reader_us["进货时间"].ToString();
                    l2.Text = reader_us["数量"].ToString();
                    l3.Text = reader_us["进货单价"].ToString();
                    l4.Text = reader_us["销售总价"].ToString();
                    l5.Text = reader_us["单价"].ToString();
                    l7.Text = reader_us["条形码"].ToString();
                    Freetextbox1.Text = reader_us["附加说明"].ToString();

                }
                reader_us.Close();
                conn.Close();

            }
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion

        protected void Button1_Click(object sender, EventArgs e)
        {
            SqlConnection conn = DB.createConn();
            conn.Open();
            // The id comes from Label1 as restored from view state.
            string id = Label1.Text;
            SqlCommand read_insu = new SqlCommand("insert into intructs_aib (遗失时间,地点,gkind,亲人,名字,性别,年龄,体貌特征,衣着,发型,方言,鞋子,随身物品,原始照片,附加说明) values (@遗失时间,@地点,@gkind,@亲人,@名字,@性别,@年龄,@体貌特征,@衣着,@发型,@方言,@鞋子,@随身物品,@原始照片,@附加说明 ) select @@Identity", conn);
            // The time is stored as the server's culture-formatted string, not as a DateTime
            // value.
            read_insu.Parameters.AddWithValue("@遗失时间", DateTime.Now.ToString());
            read_insu.Parameters.AddWithValue("@状态", 0);
            // The sheet holds no lost person's particulars: only its note goes in, the rest stays NULL.
            foreach (string name in new string[] { "@地点", "@gkind", "@亲人", "@名字", "@性别", "@年龄", "@体貌特征", "@衣着", "@发型", "@方言", "@鞋子", "@随身物品", "@原始照片" })
            {
                read_insu.Parameters.AddWithValue(name, DBNull.Value);
            }
            read_insu.Parameters.AddWithValue("@附加说明", Freetextbox1.Text);
            read_insu.ExecuteNonQuery();
            SqlCommand update_user = new SqlCommand("update intructs_aidg set 附加说明 = @remark  where id =@id", conn);
            update_user.Parameters.AddWithValue("@remark", Freetextbox1.Text);
            update_user.Parameters.AddWithValue("@id", id);
            update_user.ExecuteNonQuery();
            // Response.Redirect ends the request by aborting the thread, so the connection must be
            // closed before it.
            conn.Close();
            Response.Redirect("finddog.aspx?id=finddog");
        }
    }
}
