using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace person.admin
{
	/// <summary>
	/// ftb_inserttable 的摘要说明。
	/// </summary>
	public class ftb_inserttable : System.Web.UI.Page
	{
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so any handlers it wires are attached
			// before the Init event is raised.
			base.OnInit(e);
		}
		
		/// <summary>
		/// OnInit 方法签名已经从类设计视图更改，并且此方法可能访问。请勿修改它。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
