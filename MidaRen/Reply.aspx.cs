/*
 * Lets a logged-in admin read one topic and save a reply to it from a popup window. On first load
 * it checks Session["adminid"], then loads the topic named by the ID query value into the labels
 * and the editor. On postback it checks the session again. Saving reloads the same topic, sets its
 * reply fields, writes it through topicControl.Update, then refreshes the opener window and closes
 * the popup.
 */
namespace MidaRen
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Class;

	/// <summary>
	///		Summary description for Reply.
	/// </summary>
	public class Reply : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Button Button1;
		protected FreeTextBoxControls.FreeTextBox Summary;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Label Label5;
		protected string PageTitle;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) 
			{
				adminEntity ae=new adminEntity(1);
				PageTitle=ae.site;
				// Convert.ToInt64 turns a missing session value into 0, so a visitor with no
				// adminid and one with adminid 0 are both sent to the login page.
				if(System.Convert.ToInt64(Session["adminid"])==0)
					Response.Redirect("Admin_Login.aspx");
				else
				{
					long id = System.Convert.ToInt64(Request.QueryString["ID"]);
					topicEntity te=new topicEntity(id);
					Label1.Text=HttpUtility.HtmlEncode(te.usertitle);
					Label2.Text=te.usercontent;
					Label5.Text=te.username;
					Label3.Text=te.usertime.ToString();
					// The editor starts with the stored reply, so saving replaces the earlier
					// reply text rather than adding to it.
					Summary.Text=te.recontent;
				}
			}
			else if(System.Convert.ToInt64(Session["adminid"])==0)
				Response.Redirect("Admin_Login.aspx");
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// A reply that is empty or only whitespace is not saved, and adminClass.msg is called
			// instead.
			if (Summary.Text.Trim() == "")
			{
				adminClass.msg(this,"回复不能为空！");
			} 
			else
			{
				long id = System.Convert.ToInt64(Request.QueryString["ID"]);
				// The model is built from the stored row for the same ID, so only the fields
				// assigned below change before Update.
				topicEntity model=new topicEntity(id);
				topicControl bll=new topicControl();
				model.recontent=Summary.Text;
				// A saved reply sets checked1 and reply to 1 and stamps retime with the server's
				// current time.
				model.checked1=1;
				model.reply=1;
				model.retime=System.DateTime.Now;
				bll.Update(model);
				// Setting the opener's href to its own value reloads that page so it shows the new
				// reply before this popup closes.
				Response.Write("<script>window.opener.location.href=window.opener.location.href</script>");
				Response.Write("<script>self.close();</script>");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Write("<script>self.close();</script>");
		}
	}
}
