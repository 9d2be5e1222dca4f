/*
 * Fills three lists of checked topics on first load. DataGrid1 shows the newest eight replied,
 * non-top topics by reply time. DataGrid2 shows the newest eight unreplied, non-top topics by post
 * time. DataList1 shows up to three top topics by post time. After binding, each grid method walks
 * its rows alongside the DataTable rows to number each row, attach a Showanswer click carrying the
 * topic id, shorten the title and trim the date.
 */
namespace MidaRen
{
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Web;
	using System.Web.UI.WebControls;
	using Class;

	/// <summary>
	/// Summary description for WebUserControl3.
	/// </summary>
	public class WebUserControl3 : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.WebControls.DataList DataList1;
		protected System.Web.UI.WebControls.DataGrid DataGrid2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				dg1bound();
				dg2bound();
				topicControl bll=new topicControl();
				DataTable dt=bll.QueryString("select top 3 * from topic where checked=1 and top=1 order by usertime desc");
				DataList1.DataSource=dt.DefaultView;
				// DataList1 is bound as it comes, with no per-row changes.
				DataList1.DataBind();
			}
		}

		public void dg1bound()
		{
			topicControl bll=new topicControl();
			DataTable dt=bll.QueryString("select top 8 * from topic where checked=1 and reply=1 and top=0  order by retime desc");
			DataGrid1.DataSource=dt.DefaultView;
			DataGrid1.DataBind();

			// Grid item i is paired with dt.Rows[i]. This holds only while the grid shows every
			// table row in the same order, with no paging or sorting.
			for(int i=0;i<=DataGrid1.Items.Count-1;i++)
			{
				#region 设置列数
				Label Label11;
				Label11=(Label) DataGrid1.Items[i].FindControl("label1");
				// Row numbers start at 1 for display.
				Label11.Text=(i+1).ToString();
				#endregion

				#region 截取标题
				LinkButton LinkButton11;
				LinkButton11=(LinkButton) DataGrid1.Items[i].FindControl("LinkButton2");
				// Column 0 is read as the topic id and passed as a quoted string to the
				// client-side Showanswer.
				LinkButton11.Attributes.Add("onclick","Showanswer('"+System.Convert.ToInt64(dt.Rows[i][0])+"')");

				// A title in column 6 longer than 8 characters keeps its first 7 characters plus
				// "...". For example, a 10-character title shows 7 characters and the dots, while
				// an 8-character title shows in full.
				if (dt.Rows[i][6].ToString().Length > 8)
				{
					LinkButton11.Text=HttpUtility.HtmlEncode(dt.Rows[i][6].ToString().Substring(0,7))+"...";
				} 
				else
				{ 
					LinkButton11.Text=HttpUtility.HtmlEncode(dt.Rows[i][6].ToString());
				}
				#endregion

				#region 截取日期
				Label Label12;
				Label12=(Label) DataGrid1.Items[i].FindControl("label3");
				// The short date from column 10 drops its first 5 characters. With a yyyy/M/d
				// style culture, that removes the year and separator and leaves month and day.
				int s=Convert.ToDateTime(dt.Rows[i][10]).ToShortDateString().Length;
				Label12.Text="("+Convert.ToDateTime(dt.Rows[i][10]).ToShortDateString().Substring(5,s-5)+")";
				#endregion
				
			}
		}

		public void dg2bound()
		{
			topicControl bll=new topicControl();
			// Works like dg1bound, but selects unreplied topics (reply=0) ordered by usertime and
			// reads the date from column 5.
			DataTable dt=bll.QueryString("select top 8 * from topic where checked=1 and reply=0 and top=0  order by usertime desc");
			DataGrid2.DataSource=dt.DefaultView;
			DataGrid2.DataBind();

			for(int i=0;i<=DataGrid2.Items.Count-1;i++)
			{
				#region 设置列数
				Label Label13;
				Label13=(Label) DataGrid2.Items[i].FindControl("label4");
				Label13.Text=(i+1).ToString();
				#endregion

				#region 截取标题
				LinkButton LinkButton12;
				LinkButton12=(LinkButton) DataGrid2.Items[i].FindControl("LinkButton1");
				LinkButton12.Attributes.Add("onclick","Showanswer('"+System.Convert.ToInt64(dt.Rows[i][0])+"')");

				if (dt.Rows[i][6].ToString().Length > 8)
				{
					LinkButton12.Text=HttpUtility.HtmlEncode(dt.Rows[i][6].ToString().Substring(0,7))+"...";
				} 
				else
				{ 
					LinkButton12.Text=HttpUtility.HtmlEncode(dt.Rows[i][6].ToString());
				}
				#endregion

				#region 截取日期
				Label Label14;
				Label14=(Label) DataGrid2.Items[i].FindControl("label6");
                // Uses the same first-5-characters trim on the column 5 date.
                int s = Convert.ToDateTime(dt.Rows[i][5]).ToShortDateString().Length;
				Label14.Text="("+Convert.ToDateTime(dt.Rows[i][5]).ToShortDateString().Substring(5,s-5)+")";
				#endregion
				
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
