/*
 * Settings form for the site title, homepage, admin name and password, mail, perpage, maxnum,
 * notice, badip, the visit counter and two radio switches. On a first request from a logged-in
 * admin, databund copies adminEntity(1) and the application counter into the form. Postbacks only
 * repeat the login check, so edits survive. Saving validates the inputs, writes them through
 * adminControl.Update and rewrites counter.txt, so the count Global loads at start matches the new
 * value. Cancel reloads the stored values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
 public class Admin_Main : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBox3;
		protected System.Web.UI.WebControls.TextBox TextBox4;
		protected System.Web.UI.WebControls.TextBox TextBox5;
		protected System.Web.UI.WebControls.TextBox TextBox6;
		protected System.Web.UI.WebControls.TextBox TextBox7;
		protected System.Web.UI.WebControls.TextBox TextBox8;
		protected System.Web.UI.WebControls.TextBox TextBox9;
		protected System.Web.UI.WebControls.TextBox TextBox10;
		protected System.Web.UI.WebControls.TextBox TextBox11;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.RadioButtonList RadioButtonList2;
	                                                              //获取标头末尾
		protected string PageTitle;


		private void Page_Load(object sender, System.EventArgs e)
		{
			
            if( !  IsPostBack){
				
				//标头末尾
				Class.adminEntity ae = new Class.adminEntity(1);
				PageTitle = ae.site;
				
				//验证用户INDEX
				if(Convert.ToInt64(Session["adminid"]) == 0) 
						Response.Redirect("Admin_Login.aspx");
				else
					{ 
						 databund();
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

		/// <summary>
		/// boo starts true and any failed check clears it. Each failure shows its own message, so
		/// one click can raise several, and nothing is saved unless all checks pass.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)                       // 保存按钮
		{
			bool boo=true;
			Class.adminEntity ade     = new Class.adminEntity(1);     //生成对象
			Class.adminControl  adc   = new Class.adminControl();

			ade.site      = TextBox1.Text.Trim();         //标头名称
			ade.url       = TextBox2.Text.Trim();         //主页 
			ade.name      = TextBox3.Text.Trim();
			
			ade.password  = TextBox4.Text.Trim();         //密码

			// The two password boxes must match after trimming. databund fills both with the
			// stored password, so an untouched form passes.
			if(TextBox4.Text.Trim()!=TextBox5.Text.Trim())
			   {
					boo=false;
					Class.adminClass.msg(this,"两次输入的密码不一样！");
			   }
			
			ade.adminmail = TextBox6.Text.Trim();
            // Non-numeric text makes Convert.ToInt64 throw and lands in catch. A value of 0 or
            // less is rejected separately: "abc" gives the number message, "0" the
            // greater-than-zero message.
            try
			   {
					ade.perpage = Convert.ToInt64(TextBox7.Text);
					if(ade.perpage<=0)
						{ 
							Class.adminClass.msg(this,"请输入大于0的数字");
							boo=false;
						}
				}
			catch
				{
					boo=false;
					Class.adminClass.msg(this,"请输入数字");
				}

            try
			  {
				  ade.maxnum    = Convert.ToInt64(TextBox8.Text);
				  if(ade.maxnum<=0)
					   {
						   Class.adminClass.msg(this,"请输入大于0的数字");
						   boo=false;
					   }
			  }
			 catch
		         {
			          boo=false;
			          Class.adminClass.msg(this,"请输入数字");
		         }

		    // An empty notice is stored as null rather than as an empty string.
		    if(TextBox9.Text.Trim()=="")
		        ade.notice     = null;
		    else 
				{
					ade.notice = TextBox9.Text.Trim();    
				}
			ade.badip     = TextBox10.Text.Trim();
			// stat takes the counter text, and the radio lists supply locked and needcheck from
			// their selected values.
			ade.stat      = Convert.ToInt64(TextBox11.Text);
			ade.locked    = Convert.ToInt64(RadioButtonList1.SelectedValue);
			ade.needcheck = Convert.ToInt64(RadioButtonList2.SelectedValue);
            if(boo==true)
			  {
				 adc.Update(ade);       //更新
				 // The counter is stored as a boxed long because Global and the next line unbox it
				 // with a (long) cast. The file is then overwritten, not appended, so it holds
				 // only the new count.
				 Application["count"]=Convert.ToInt64(TextBox11.Text);        //访问量写入文件
				 long count= (long)Application["count"];	

				 string path=Server.MapPath("")+"\\counter.txt";
				 System.IO.StreamWriter fd=new System.IO.StreamWriter(path,false);
				 fd.WriteLine(count);
				 fd.Close();
			  }

		}

		/// <summary>
		/// Copies the stored settings into the form. The counter shown comes from Application
		/// rather than from adminEntity. Each radio list must contain an item whose value equals
		/// locked or needcheck as text.
		/// </summary>
		public void databund()      //数据绑定
		{
			Class.adminEntity ade=new Class.adminEntity(1);

			 TextBox1.Text      = ade.site;
			 TextBox2.Text      = ade.url;
			 TextBox3.Text      = ade.name;
			 TextBox4.Text      = ade.password;
			 TextBox5.Text      = ade.password;
			 TextBox6.Text      = ade.adminmail;
			 TextBox7.Text      = ade.perpage.ToString();
			 TextBox8.Text      = ade.maxnum.ToString();
			 TextBox9.Text      = ade.notice;
			 TextBox10.Text     = ade.badip;
			 TextBox11.Text     = Application["count"].ToString();
			 RadioButtonList1.SelectedValue   = ade.locked.ToString();
			 RadioButtonList2.SelectedValue   = ade.needcheck.ToString();
		}

		/// <summary>
		/// Discards unsaved edits by reloading the stored values.
		/// </summary>
		private void Button2_Click(object sender, System.EventArgs e)
		{
			databund();    //取消按钮
		}
	}
}
