/*
 * Shows a fixed message chosen by the errorid query value: 1 means the visitor's IP is refused,
 * and any other value means the board is locked. The page title is set on every request, the
 * message only on the first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
	public class Error : System.Web.UI.Page
	{
		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
					Class.adminEntity ae = new Class.adminEntity(1);
					PageTitle = ae.site;

			if(! IsPostBack)
			{
				// errorid must be present, since ToString on a missing value throws.
				string id=Request.QueryString["errorid"].ToString();

				if(id=="1")    
					Response.Write("对不起，您的IP无法访问");
				else          
			        Response.Write("对不起，留言板已锁定，您暂时无法留言");
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
