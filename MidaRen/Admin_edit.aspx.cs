/*
 * Popup editor for a message's title and content. On a first request from a logged-in admin, the
 * topic named by the ID query value is loaded into TextBox1 and the rich-text editor. Saving
 * reloads that topic, replaces only the title and content, and updates it. It then writes scripts
 * that reload the opener window and close this one; the other button only closes the window.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
	public class Edit : System.Web.UI.Page
	{
		protected FreeTextBoxControls.FreeTextBox Summary ;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button2;
		
	                               //获取头文件与末尾文件
		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				//标头末尾
				Class.adminEntity ae = new Class.adminEntity(1);
				PageTitle = ae.site;

				if(Convert.ToInt64(Session["adminid"]) == 0) 
						Response.Redirect("Admin_Login.aspx");
				else
				  {
						long id = Convert.ToInt64(Request.QueryString["ID"]);
						Class.topicEntity te = new Class.topicEntity(id);
						TextBox1.Text =te.usertitle;
						Summary.Text =te.usercontent ;

				  }
			}
			else if(Convert.ToInt64(Session["adminid"]) == 0)
				Response.Redirect("Admin_Login.aspx");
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			// Content is checked before the title, so with both empty only the content message
			// shows.
			if(Summary.Text.Trim()=="")
				Class.adminClass.msg(this,"内容不能为空！");
			else if(TextBox1.Text.Trim()=="")
					Class.adminClass.msg(this,"标题不能为空！");
			else
			  {
				// The entity is reloaded from the ID query value, so the update starts from the
				// stored row and changes just two fields.
				long id = Convert.ToInt64(Request.QueryString["ID"]);
				Class.topicEntity te = new Class.topicEntity(id);
				Class.topicControl tc = new Class.topicControl();

				// The checks trim the text, but these assignments keep it untrimmed.
				te.usertitle =TextBox1.Text;
				te.usercontent =Summary.Text ;

				tc.Update(te);
                // Assigning the opener its own href reloads it, so the admin list shows the edit
                // before this window closes.
                Response.Write("<script>window.opener.location.href=window.opener.location.href</script>");
				Response.Write("<script>self.close();</script>");
			   }

		}

		private void Button2_Click(object sender, System.EventArgs e)              //关闭按钮
		{
			Response.Write("<script>self.close();</script>");
		}
	}
}
