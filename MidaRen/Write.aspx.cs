/*
 * Takes a new topic from a visitor and inserts it through topicControl. On first load it calls
 * adminClass.reid and adminClass.relocked, then shows maxnum and notice from admin record 1. On
 * submit, each of four checks runs in turn and calls adminClass.msg when it fails. The topic is
 * built and inserted only if none failed, and the page then redirects to index.aspx.
 */
namespace MidaRen
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using Class;

	/// <summary>
	/// Summary description for Write.
	/// </summary>
	public class Write : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
		protected System.Web.UI.WebControls.TextBox TextBox6;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.HtmlControls.HtmlInputButton Reset1;
		protected System.Web.UI.WebControls.Button Button2;
		protected FreeTextBoxControls.FreeTextBox Summary;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected string PageTitle;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack) 
			{
				adminClass.reid(this);
				adminClass.relocked(this);
				adminEntity ae=new adminEntity(1);
				Label1.Text=ae.maxnum.ToString();
				Label2.Text=ae.notice;
				PageTitle=ae.site;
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
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			adminEntity model=new adminEntity(1);
			// The checks do not return early, so every failed rule gives its own message and error
			// records that any failed.
			bool error=false;
			// The limit excludes maxnum itself: with maxnum 500, a 500-character body is rejected
			// and a 499-character one passes. The length is taken before trimming.
			if (Summary.Text.Length >= model.maxnum)
			{
				adminClass.msg(this,"对不起，您输入的字数太多！");
				error=true;
			}
			if (TextBox1.Text.Trim() == "")
			{
				adminClass.msg(this,"对不起，您的用户名不能为空！");
				error=true;
			}
			if (TextBox5.Text.Trim() == "")
			{
				adminClass.msg(this,"对不起，您的留言标题不能为空！");
				error=true;
			}
			if (Summary.Text.Trim()== "")
			{
				adminClass.msg(this,"对不起，您的留言内容不能为空！");
				error=true;
			}
			if (error==false)
			{
				topicControl bll= new topicControl();
                topicEntity model1 = new topicEntity();
				model1.username= TextBox1.Text.Trim();
				model1.userface= System.Convert.ToInt64(RadioButtonList1.SelectedValue);
				model1.top=0;
				if(TextBox2.Text.Trim()=="http://")
                    model1.userurl = null;
				else
                    model1.userurl = TextBox2.Text.Trim();
				if(TextBox3.Text.Trim()=="")
					model1.usermail=null;
				else
					model1.usermail=TextBox3.Text.Trim();
				if (TextBox4.Text.Trim()== "")
					model1.userqq=null;
				else 
					model1.userqq=TextBox4.Text.Trim();
				model1.usertitle=TextBox5.Text.Trim();
				model1.usercontent=Summary.Text.Trim();
				// The REMOTE_HOST server variable is what gets stored as the poster's ip.
				model1.ip=Request.ServerVariables["REMOTE_HOST"].ToString();
				if (CheckBox1.Checked)
					model1.whisper=1;
				else
					model1.whisper=0;
				// Whisper posts always get checked1 = 1; other posts take needcheck from admin
				// record 1.
				if(model1.whisper==1)
					model1.checked1=1;
				else
					model1.checked1 = model.needcheck;
				// The new id comes from GetMaxID before the insert.
				model1.id = bll.GetMaxID();
				// This test uses the untrimmed text, so input made only of spaces is stored as an
				// empty string rather than null.
				if( TextBox6.Text == "")
                    model1.replycode = null;
				else
					model1.replycode=TextBox6.Text.Trim();
				model1.usertime=System.DateTime.Now;
				bll.Insert(model1);
				Response.Redirect("index.aspx");
			}
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("index.aspx");
		}
	}
}
