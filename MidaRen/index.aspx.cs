/*
 * Public message list with search. Page_Load builds one SQL query that keeps rows whose username,
 * title, content or reply contain the querystring value, then filters to checked=1 and top=0,
 * newest id first, and hands it to showlist for paging. ItemDataBound formats contact links; for
 * rows where Label3 reads 1, it hides the reply and divider panels and shows a reply status
 * instead. The Edit command compares a per-row code with the topic's replycode and opens
 * whisperreply.aspx in a new window on a match.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;


namespace MidaRen
{
	public class Index : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.Label lblCurrentPage;
		protected System.Web.UI.WebControls.HyperLink lnkPrev;
        protected System.Web.UI.WebControls.HyperLink lnkNext;  
		protected System.Web.UI.WebControls.DataList DataList1;

		                                             //利用类文件实现
		protected string PageTitle;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(! IsPostBack)
			  {
					Class.adminEntity ae =new Class.adminEntity(1);
					Class.adminClass.reid(this);      
					      
				    string thre;

					// A missing search value becomes empty, which turns every pattern into %%.
					// Such a pattern matches any row with a non-null value in at least one of the
					// four columns.
					if(Request.QueryString["querystring"]==null)
							thre=""; 
				    else
						    thre=Request.QueryString["querystring"];      		
					// Single quotes are doubled for the SQL string literal, so it's becomes it''s.
					thre=thre.Replace("'","''");
                    // The inner select does the text match and the outer one applies checked=1 and
                    // top=0, so notices saved with top=1 never appear here.
                    showlist("select * from (select * from topic where username like '%"+thre+"%'"+
                                            "or usertitle like '%"+thre+"%'"+
											"or usercontent like '%"+thre+"%'"+
											"or recontent like '%"+thre+"%') where checked= 1 and top=0 order by id desc ");

					PageTitle = ae.site;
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
			this.DataList1.EditCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_EditCommand);
			this.DataList1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataList1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Pages like the admin list, but the previous and next links also carry the URL-encoded
		/// search value, so paging stays within the results. For example, searching abc on page 2
		/// links to ?querystring=abc&amp;Page=1 and ?querystring=abc&amp;Page=3.
		/// </summary>
		public void showlist(string str)
		{	
			///////////////分页开始
				Class.topicControl  TC  = new Class.topicControl();
				Class.adminEntity  ADC  = new Class.adminEntity(1);

				DataTable  dt  = TC.QueryString(str); 
			    
				PagedDataSource ps = new PagedDataSource();
				ps.DataSource      = dt.DefaultView;  
				ps.AllowPaging     = true;
	            ps.PageSize        = Convert.ToInt32(ADC.perpage);
				int CurPage;
				if (Request.QueryString["Page"] != null)
					 CurPage = Convert.ToInt32(Request.QueryString["Page"]);
				 else
					 CurPage = 1; 
				ps.CurrentPageIndex = CurPage - 1;
				lblCurrentPage.Text =  "当前是第" + CurPage.ToString() + "页/一共是" + ps.PageCount + "页" ;

              Label10.Text= "一共"+ dt.Rows.Count.ToString() + "条留言 "; 
 
				if (!ps.IsFirstPage)//不是第一页
				    lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?querystring=" + Server.UrlEncode(Request.QueryString["querystring"]) + "&Page=" + Convert.ToString(CurPage - 1);
				if (!ps.IsLastPage)
				     lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?querystring=" + Server.UrlEncode(Request.QueryString["querystring"]) + "&Page=" + Convert.ToString(CurPage + 1);
				DataList1.DataSource  = ps;                                          
				DataList1.DataBind(); 
				///////////////////分页完毕
		}

		/// <summary>
		/// Finds controls by ID in each bound item and adjusts their text, targets and visibility
		/// row by row.
		/// </summary>
		private void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{
             //数据绑定定义
			Label lab        = (Label)e.Item.FindControl("classid");                       //返回项额ＩＤ标签
			Label lab2       = (Label)e.Item.FindControl("Label3");      
			Label lab3       = (Label)e.Item.FindControl("Label5");
			Label lab4       = (Label)e.Item.FindControl("Label4");        
			Label lab5       = (Label)e.Item.FindControl("Label7");

			Panel pa1        = (Panel)e.Item.FindControl("Panel1");                       //回复标签
			Panel pa2        = (Panel)e.Item.FindControl("Panel2");                       //横线标签
			Panel pa3        = (Panel)e.Item.FindControl("Panel3");                       //是否回复
			Panel panel4     =(Panel)e.Item.FindControl("Panel4");                        //悄悄话查看

			HyperLink link   = (HyperLink)e.Item.FindControl("HyperLink1");
			HyperLink link2  = (HyperLink)e.Item.FindControl("HyperLink2");
			HyperLink link3  = (HyperLink)e.Item.FindControl("HyperLink3");

			 // Uses the same rules as the admin list: a blank or prefix-only homepage shows a
			 // placeholder, only http or https addresses link, and display text over 18 characters
			 // keeps 17 plus an ellipsis.
			 if( link.Text.Trim()=="http://" || link.Text=="")
						{
					       link.Text="个人主页未填"; 
						}
			  else  { 
						if(link.Text.ToLower().StartsWith("http://") || link.Text.ToLower().StartsWith("https://"))
							link.NavigateUrl=link.Text;
					   if(link.Text.Length>18)
								link.Text=link.Text.Substring(0,17)+"...";
					}
				
			 if(link2.Text.Trim()=="")
						{
					       link2.Text="电子邮件未填";
						}
			 else
					 {
						 // Mail and QQ text over 15 characters keeps 14 plus an ellipsis, after
						 // the full value has gone into the link.
						 link2.NavigateUrl="mailto:"+link2.Text;
					   if(link2.Text.Length>15)
								link2.Text=link2.Text.Substring(0,14)+"...";
					 }
				
			 if(link3.Text.Trim()=="")
						{
					       link3.Text="QQ号码未填";
		 				}
		    else{
					       link3.NavigateUrl="http://friend.qq.com/cgi-bin/friend/user_show_info?ln="+link3.Text;
					       if(link3.Text.Length>15)
								link3.Text=link3.Text.Substring(0,14)+"...";
		 		}

		    // An empty Label4 hides the reply panel; for rows where Label3 reads 1 the panel is
		    // hidden regardless.
		    if( lab4.Text.Trim()=="")
			    pa1.Visible=false;

		    // Label5 becomes a status. An empty Label7 gives the cannot-be-replied text; otherwise
		    // an empty Label4 gives not-replied; otherwise the text says replied. Panel4 is hidden
		    // in the first two cases.
		    if(lab2.Text.Trim()=="1")           //判断悄悄话
			 {
				 pa3.Visible=true;
				 pa2.Visible=false;
				 pa1.Visible =false;
					 
			     if(lab5.Text.Trim()=="")
					 {
						 lab3.Text="无法被回复"; 
						 panel4.Visible=false;
					 }
				 else if(lab4.Text.Trim()=="") 
							{
								lab3.Text="未被回复"; 
								panel4.Visible=false;
							}
						  else lab3.Text="已被回复"; 
		     }
		}

		/// <summary>
		/// Compares the row's TextBox1 with the topic's replycode. On a match it writes a script
		/// that opens whisperreply.aspx in a 540 by 500 window with the id and the URL-encoded
		/// code; otherwise it shows an error. The box is cleared in both cases, and an empty box
		/// never matches a null replycode.
		/// </summary>
		private void DataList1_EditCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
					Label lab_id=(Label)e.Item.FindControl("classid");

					TextBox txbox=(TextBox)e.Item.FindControl("TextBox1");

					Class.topicEntity te=new Class.topicEntity(Convert.ToInt64(lab_id.Text));

					if(txbox.Text==te.replycode)
					    {
							Response.Write("<script language='javascript'>window.open('whisperreply.aspx?ID="+te.id+"&Password="+Server.UrlEncode(te.replycode)+"','11','width=540,height=500')</script>");
							txbox.Text="";
						}
				    else
						{
							Class.adminClass.msg(this,"查看码错误,无法查看"); 
							txbox.Text="";
						}
		}
	}
}
