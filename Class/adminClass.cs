/*
 * Page helpers that show a JavaScript alert and send a request to Error.aspx with an error id. The
 * redirects fire for a listed client IP or for a locked site, both read from the settings row with
 * id 1.
 */
using System; 
namespace Class
{
	/// <summary>
	/// adminClass 的摘要说明。
	/// </summary>
	public class adminClass
	{
		public adminClass()
		{
		}

		//提示信息
		public static void msg(System.Web.UI.Page page, string str)
		{
			page.RegisterStartupScript("error", "<script language='javascript'>alert('" + str + "')</script>"); 
		}
		//IP限制
		public static void reid(System.Web.UI.Page page)
		{
			Class.adminEntity admin = new Class.adminEntity(1);
			string req_Str_IP = page.Request.ServerVariables["REMOTE_HOST"].ToString();
			if (admin.badip != "")
			{
			    string[] ss;
			    // Entries are trimmed, so a list like "a, b" matches both a and b.
			    ss=admin.badip.Split(',');
			    for(int i=0;i<ss.Length;i++)
			    if(req_Str_IP==ss[i].Trim())page.Response.Redirect("Error.aspx?errorid=1"); 
			}
		}
		//锁定站点读取
		public static void relocked (System.Web.UI.Page page)
		{
			Class.adminEntity admin = new Class.adminEntity(1);
			if (admin.locked==1)
			{
				page.Response.Redirect("Error.aspx?errorid=2");
			}
		}
	}
}
