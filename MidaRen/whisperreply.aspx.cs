/*
 * Shows a topic and its reply only when the Password query value equals the topic's replycode.
 * PageTitle comes from admin record 1, and the button closes the window.
 */
namespace MidaRen
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Class;

	/// <summary>
	///		Summary description for whisperreply.
	/// </summary>
	public class whisperreply : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label5;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label4;
		protected string PageTitle;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) 
			{

				adminEntity ae=new adminEntity(1);
				PageTitle=ae.site;
				string Password=Request.QueryString["Password"].ToString();
				long id=System.Convert.ToInt64(Request.QueryString["ID"]);
				topicEntity te=new topicEntity(id);
				// If the password does not match, no topic data is put into the labels. A topic
				// whose replycode is null never matches, because Password comes from ToString and
				// so is never null when this line is reached.
				if(Password==te.replycode)
				{
					Label1.Text=HttpUtility.HtmlEncode(te.usertitle);
					Label3.Text=te.usertime.ToString();
					Label2.Text=te.usercontent;
					Label4.Text=te.recontent;
					Label5.Text=te.retime.ToString();
				}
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
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// The button only writes a script that closes the browser window; nothing is saved.
			Response.Write("<script language='javascript'>window.close()</script>");
		}
	}
}
