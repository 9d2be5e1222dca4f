/*
 * Application events set the default database connection and keep a visit counter in
 * Application["count"], mirrored in counter.txt in the site root. Application_Start creates the
 * file with 0 if it is absent and loads it. Each new session increments the counter and rewrites
 * the file. The remaining handlers are empty.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.IO;

namespace MidaRen
{
	public class Global : System.Web.HttpApplication
	{
		private System.ComponentModel.IContainer components = null;

		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{

			//连接数据库
			Sodi.ADO.DataConfig.DefaultConnStr = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + Server.MapPath("data/data.aspx");
			Sodi.ADO.DataConfig.DefaultConnType = Sodi.ADO.DataConnectType.Oledb;


			string path = Server.MapPath("")+"\\counter.txt";
			//首先创建counter.txt
			     if(!File.Exists(path))		
					{
						StreamWriter data;
						data=File.CreateText(path);
						data.WriteLine("0");
						data.Close();
					}
			

			//读取文件初始化变量
			     StreamReader data2= File.OpenText(path);
		    	 
			     string rem=data2.ReadToEnd(); 

				 // int.Parse tolerates the trailing newline that WriteLine adds. The result is
				 // widened to long so the boxed value unboxes with the (long) casts used
				 // elsewhere. A stored count beyond int range throws here.
				 long count = int.Parse(rem);
				 Application["count"]=count;
				 
				 data2.Close();
		

		}
 		
		protected void Session_Start(Object sender, EventArgs e)
		{
			               
			         // The lock stops concurrent session starts from reading the same count and
			         // losing an increment, and from writing the file at the same time.
			         Application.Lock();

					 Application["count"]=(long)Application["count"]+1;
					 long count= (long)Application["count"];	

					 string path=Server.MapPath("")+"\\counter.txt";
					 // false overwrites the file, so it holds just the latest count.
					 StreamWriter fd=new StreamWriter(path,false);
					 fd.WriteLine(count);
					 fd.Close();

					 Application.UnLock();
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{
		
		}

		protected void Application_Error(Object sender, EventArgs e)
		{
			
		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}

		#region Web 窗体设计器生成的代码
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
