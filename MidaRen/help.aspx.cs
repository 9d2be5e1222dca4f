/*
 * Help page that, on a first request, sets the page title from adminEntity(1) and passes the page
 * to adminClass.reid. Postbacks do nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
	public class Help : System.Web.UI.Page
	{
		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
		   if(!IsPostBack){
			 
			  Class.adminEntity ae =new Class.adminEntity(1);
              PageTitle = ae.site;
			  
			  Class.adminClass.reid(this);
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
