/*
 * Admin login form. The button compares the trimmed user name and password with the name and
 * password of adminEntity(1). On a match it stores that entity's id in Session["adminid"], the
 * value the index, settings, bulletin and edit pages check against 0, and then goes to Admin_Main.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
 public class Admin_Login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
	                   
		protected string PageTitle;
		private void Page_Load(object sender, System.EventArgs e)
		{
			Class.adminEntity ae = new Class.adminEntity(1);
			PageTitle = ae.site;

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

		private void Button1_Click(object sender, System.EventArgs e)         //验证登录按钮
		{
             Class.adminEntity ae = new Class.adminEntity(1);
			 // Both comparisons must hold. A mismatch leaves the session untouched and shows an
			 // error message through adminClass.msg.
			 if(TextBox1.Text.Trim()==ae.name & TextBox2.Text.Trim()==ae.password)
					{
						Session["adminid"]= ae.id;
						Response.Redirect("Admin_Main.aspx");
					}
			else Class.adminClass.msg(this,"密码有误！");

		}
	}
}
