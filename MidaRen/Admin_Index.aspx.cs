/*
 * Admin list of every message, with actions to mark a row checked or delete it. Page_Load lets
 * through only a session whose adminid is nonzero, then calls showlist with a query sorted by top
 * descending and then id descending, so rows with top=1 come first. showlist pages the rows by the
 * configured perpage value and binds DataList1. DataList1's ItemDataBound handler then sets up the
 * buttons and contact links of each row. The Edit and Delete commands change one row through
 * topicControl and call showlist again, so the list shows the result.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.SessionState;

namespace MidaRen
{
 public class Admin_Index : System.Web.UI.Page		                //答复留言页面
	{

		protected System.Web.UI.WebControls.Label lblCurrentPage;
		protected System.Web.UI.WebControls.HyperLink lnkPrev; 
		protected System.Web.UI.WebControls.HyperLink lnkNext;  
		protected System.Web.UI.WebControls.Label Label10;
		protected System.Web.UI.WebControls.DataList DataList1;
		                                          //利用类文件生成的标头与末尾
		protected string PageTitle;
	    
		/// <summary>
		/// A missing adminid session value converts to 0, so a session that never logged in is sent
		/// to Admin_Login. Postbacks repeat only this check and do not rebind, which leaves
		/// DataList1 to its view state.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{     
        
              if(!  IsPostBack)    {
					//首先是建立类的对象,获取标头与末尾
          Class.adminEntity ae   = new Class.adminEntity(1);
					PageTitle = ae.site;
					
					//验证用户id
					if(Convert.ToInt64(Session["adminid"]) == 0) 
						Response.Redirect("Admin_Login.aspx");
					else
				   showlist("select * from topic  order by top desc,id desc ");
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
			this.DataList1.EditCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_EditCommand);
			this.DataList1.DeleteCommand += new System.Web.UI.WebControls.DataListCommandEventHandler(this.DataList1_DeleteCommand);
			this.DataList1.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataList1_ItemDataBound);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

         /// <summary>
         /// Runs the given SQL through topicControl.QueryString and shows one page of the result.
         /// The page number comes from the Page query value, counted from 1, with a default of 1.
         /// For example, 25 rows with perpage 10 give PageCount 3, and Page=2 sets index 1, a
         /// previous link to Page=1 and a next link to Page=3. A non-numeric Page value makes
         /// Convert.ToInt32 throw.
         /// </summary>
         public void showlist(string str)          //分页函数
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

              // Counts every row the query returned, not just the rows on the current page.
              Label10.Text= "一共"+ dt.Rows.Count.ToString() + "条留言 "; 
 
				// Each link gets a target only when the neighbouring page exists.
				if (!ps.IsFirstPage)//不是第一页
				    lnkPrev.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(CurPage - 1);
				if (!ps.IsLastPage)
				     lnkNext.NavigateUrl = Request.CurrentExecutionFilePath + "?Page=" + Convert.ToString(CurPage + 1);
				DataList1.DataSource  = ps;                                          
				DataList1.DataBind(); 
				///////////////////分页完毕
		}

		/// <summary>
		/// Runs once per bound item and finds controls by ID in the item template. The classid
		/// label holds the row id, and Label3, Label5, Label4 and Label7 are tested against "1" or
		/// empty to decide what to show.
		/// </summary>
		private void DataList1_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)  //数据绑定检测
		{
              
                 //设置并定义参数
			Label lab        = (Label)e.Item.FindControl("classid");                       //返回项额ＩＤ标签
			Label lab2       = (Label)e.Item.FindControl("Label3");    
			Label lab3       = (Label)e.Item.FindControl("Label5");
			Label lab4       = (Label)e.Item.FindControl("Label4");        
            Label lab5       = (Label)e.Item.FindControl("Label7");  

			Panel pa1        = (Panel)e.Item.FindControl("Panel1");                       //回复标签

			HyperLink link   = (HyperLink)e.Item.FindControl("HyperLink1");                             
			HyperLink link2  = (HyperLink)e.Item.FindControl("HyperLink2");
			HyperLink link3  = (HyperLink)e.Item.FindControl("HyperLink3");
			Button bu1 = (Button)e.Item.FindControl("Button1");
            Button bu3 = (Button)e.Item.FindControl("Button3");      //答复按钮
			Button bu4 = (Button)e.Item.FindControl("Button4");      //编辑按钮

			// Both buttons get an onclick that calls client-side ShowReply or ShowEdit with the
			// row id parsed from the classid label. A non-numeric label throws here.
			bu3.Attributes.Add("onclick","ShowReply('"+Convert.ToInt64(lab.Text)+"')");                                                     // 答复按钮事件
			bu4.Attributes.Add("onclick","ShowEdit('"+Convert.ToInt64(lab.Text)+"')");          //编辑按钮

			  // 根据用户权限确定是否可以选取留言
				  if(lab3.Text=="1")
						bu1.Visible=false ;
			 
			 //显示相关信息
			   if(lab2.Text=="1") 
						{
						   // When Label3 reads 1, the reply button turns red and gets a new
						   // caption. If Label7 is also empty, the caption changes again and the
						   // button is disabled, so that row cannot be answered.
						   bu3.ForeColor=System.Drawing.Color.Red;
                           bu3.Text="悄悄话回复/编辑回复";
			 			   if(lab5.Text=="")
								{
								  bu3.Text="无法回复的悄悄话"; 
								  bu3.Enabled=false;
								}
						}
  
			 if( link.Text.Trim()=="http://"  ||  link.Text=="")
						{
					       link.Text="个人主页未填"; 
						}
			else
					{
					   // The address becomes the link target only with an http or https scheme,
					   // checked case-insensitively. The target is set before truncation, so the
					   // link keeps the full address. Text over 18 characters shows as its first
					   // 17 plus an ellipsis; a 30-character address, for example, displays as 20
					   // characters.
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
					   // The mailto target uses the full address, and the display text is cut to
					   // 14 characters plus an ellipsis when it is longer than 15.
					   link2.NavigateUrl="mailto:"+link2.Text;
					   if(link2.Text.Length>15)
								link2.Text=link2.Text.Substring(0,14)+"...";
					 }
				
			 if(link3.Text.Trim()=="")
						{
					       link3.Text="QQ号码未填";
		 				}
		    else
				{
					       // The number is appended to a profile lookup address before the same
					       // 15/14 truncation.
					       link3.NavigateUrl="http://friend.qq.com/cgi-bin/friend/user_show_info?ln="+link3.Text;
					       if(link3.Text.Length>15)
								link3.Text=link3.Text.Substring(0,14)+"...";
		 		}
		 // An empty Label4 hides the reply panel.
		 if( lab4.Text.Trim()=="") 
						pa1.Visible =false;
		}

		/// <summary>
		/// Sets checked1 to 1 on the row named by the classid label and saves it with
		/// topicControl.Update. The list is then rebound with the same query so the new state
		/// shows.
		/// </summary>
		private void DataList1_EditCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)        //生成类的对象
		{
				Label lab1 = (Label)e.Item.FindControl("classid");

				Class.topicEntity te  = new Class.topicEntity(Convert.ToInt64(lab1.Text));
				Class.topicControl  TC = new Class.topicControl();

				te.checked1=1;               //审核

				TC.Update(te);
				showlist("select * from topic  order by top desc,id desc ");
		}

		private void DataList1_DeleteCommand(object source, System.Web.UI.WebControls.DataListCommandEventArgs e)
		{
			      //删除留言
				Label lab1 = (Label)e.Item.FindControl("classid");

				// Only id is filled in, and topicControl.Delete receives this otherwise empty
				// entity.
				Class.topicEntity te = new Class.topicEntity();
				Class.topicControl  TC = new Class.topicControl();

				te.id=Convert.ToInt64(lab1.Text);
				TC.Delete(te);
				showlist("select * from topic  order by top desc,id desc ");
		}
	}
}
