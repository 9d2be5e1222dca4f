/*
 * Creates an admin notice as a new topic row. Page_Load only sets the title and requires a nonzero
 * adminid session value. The create button checks that the title and editor text are present,
 * fills a topicEntity from the form and adminEntity(1), inserts it and returns to Admin_Index. The
 * reset button clears the three inputs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
	public class Bulletin : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.Button Button1;
		protected FreeTextBoxControls.FreeTextBox Summary ;
		protected System.Web.UI.WebControls.Button Button2;

		                              //获取头文件与末尾文件
		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{

             if(! IsPostBack){
				
				//标头末尾
				Class.adminEntity ae = new Class.adminEntity(1);
				PageTitle = ae.site;

				//验证用户权限
				if(Convert.ToInt64(Session["adminid"]) == 0) 
						Response.Redirect("Admin_Login.aspx");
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

		private void Button1_Click(object sender, System.EventArgs e)     //创建公告
		{
			if(TextBox2.Text.Trim()=="")
				Class.adminClass.msg(this,"标题不能为空");
			else if(Summary.Text.Trim()=="")
			        Class.adminClass.msg(this,"公告内容不能为空");
		    else
		      {
								//创建公告

					Class.adminEntity ade =new Class.adminEntity(1);        //创建对象

					Class.topicControl tc =new Class.topicControl();
					Class.topicEntity te =new Class.topicEntity();


					te.username ="管理员公告" ;             //管理员名称
					te.userface=0;                        //个性头像
					// top=1 sorts the row first in Admin_Index, which orders by top descending. It
					// also keeps the row out of index.aspx, whose list selects only top=0.
					te.top=1;                             //置顶
			
					// An empty or prefix-only homepage, and an empty mail or QQ value, are stored
					// as null rather than blank text.
					if(ade.url.Trim()=="http://" || ade.url.Trim()=="")
						te.userurl=null;                  //个人主页
					else
						te.userurl =ade.url;

					if(ade.adminmail.Trim()=="")
						te.usermail =null;                //电子邮件
					else
						te.usermail=ade.adminmail.Trim();
   
					if(TextBox1.Text.Trim()=="")
						te.userqq=null;                   //QQ号码
					else
					   te.userqq=TextBox1.Text.Trim();

					te.usertitle =TextBox2.Text.Trim();       //标题
					te.usercontent=Summary.Text.Trim();        //内容
					// The client host reported by the server in REMOTE_HOST is stored as the
					// sender IP.
					te.ip=Request.ServerVariables["REMOTE_HOST"].ToString();  //发信人IP
					te.whisper=0;                               //非悄悄话
					// The row is marked checked and not a whisper, so it needs no review step.
					te.checked1=1;                              //通过审批
					// The id is taken from topicControl.GetMaxID and set explicitly before Insert.
					te.id=tc.GetMaxID();                        //生成最新ＩＤ
					te.replycode=null ;                         //查看码
					te.usertime=System.DateTime.Now;                           //留言时间

					tc.Insert(te);     //写入
					
					// The redirect happens only after an insert; validation failures stay on the
					// page with a message.
					Response.Redirect("Admin_Index.aspx");

			 }
 
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
            TextBox1.Text="";
			TextBox2.Text="";
			Summary.Text="";
		}
	}
}
