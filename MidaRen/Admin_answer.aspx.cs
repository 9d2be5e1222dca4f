/*
 * Shows one message and its reply in a window that can close itself. The ID query value picks the
 * topic, and a missing ID converts to 0. This page sets no admin-session check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;


namespace MidaRen
{
	public class answer : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label Label4;

		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面

			if(! IsPostBack)
			{
				//获取头文件与末尾文件
				Class.adminEntity ae = new Class.adminEntity(1);
				PageTitle = ae.site;

				long id = Convert.ToInt64(Request.QueryString["ID"]);      //获取页面传递值
				Class.topicEntity te = new Class.topicEntity(id);
				
				// A reply value of 0 hides the reply panel.
				if(te.reply==0)         //根据需要选择判断
					Panel1.Visible=false ;
		
				// Only the title is HTML-encoded; the content and the reply go into their labels
				// as stored.
				Label1.Text=HttpUtility.HtmlEncode(te.usertitle);
				Label3.Text=te.usertime.ToString();
				Label2.Text=te.usercontent;
				Label4.Text=te.recontent;
				Label5.Text=te.retime.ToString();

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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Writes a script that closes the browser window rather than navigating.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)             //关闭弹出页面
		{
			Response.Write("<script language='javascript'>window.close()</script>");
		}

	}
}
