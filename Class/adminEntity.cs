/*
 * Holds one row of the admin settings table as private fields behind get/set properties. The
 * parameterless constructor sets strings to empty and numbers to zero. The id constructor queries
 * the row through adminControl.QueryString and reads it by column position, falling back to the
 * same defaults when no row matches. adminControl.Update writes these values back, and adminClass
 * reads badip and locked from the row with id 1.
 */
using System;
using Sodi;
using Sodi.ADO;
using System.Data;

namespace Class
{
	// <summary>
	// adminEntity 的摘要说明。
	// </summary>
	public class adminEntity
	{
		#region admin

		#region 构架函数

			public adminEntity()
			{
				m_id = 0;
				m_name = "";
				m_password = "";
				m_adminmail = "";
				m_site = "";
				m_url = "";
				m_perpage = 0;
				m_stat = 0;
				m_notice="";
				m_lock = 0;
				m_maxnum = 0;
				m_needcheck = 0;
				m_badip = "";
			}

			/// <summary>
			/// Columns are read by ordinal 0 to 12, so the table's column order must match this
			/// list, or every later field shifts. Numeric columns go through ToString and
			/// Convert.ToInt64, which throws on an empty or non-numeric value.
			/// </summary>
			public adminEntity(long sID)
			{
				adminControl QSC = new adminControl();
				DataTable l_Table = QSC.QueryString("select * from admin where id=" + sID + "");
				if(l_Table.Rows.Count>0)
				{
					m_id = Convert.ToInt64(l_Table.Rows[0][0].ToString());
					m_name = l_Table.Rows[0][1].ToString();
                    m_password = l_Table.Rows[0][2].ToString();
                    m_adminmail = l_Table.Rows[0][3].ToString();
                    m_site = l_Table.Rows[0][4].ToString();
					m_url = l_Table.Rows[0][5].ToString();
					m_perpage = Convert.ToInt64(l_Table.Rows[0][6].ToString());
					m_stat = Convert.ToInt64(l_Table.Rows[0][7].ToString());
					m_notice = l_Table.Rows[0][8].ToString();
					m_lock = Convert.ToInt64(l_Table.Rows[0][9].ToString());
					m_maxnum = Convert.ToInt64(l_Table.Rows[0][10].ToString());
					m_needcheck = Convert.ToInt64(l_Table.Rows[0][11].ToString());
					m_badip = l_Table.Rows[0][12].ToString();
				}
				else
				{
					// An unknown id leaves id at 0, the same as a new entity.
					m_id = 0;
					m_name = "";
                    m_password = "";
                    m_adminmail = "";
                    m_site = "";
					m_url = "";
					m_perpage = 0;
					m_stat = 0;
					m_notice = "";
					m_lock = 0;
					m_maxnum = 0;
					m_needcheck = 0;
					m_badip = "";
				}
			}
		#endregion 

		#region 变量定义
			private long m_id;
			private string m_name;
			private string m_password;
			private string m_adminmail;
			private string m_site;
			private string m_url;
			private long m_perpage;
			private long m_stat;
			private string m_notice;
			/// <summary>
			/// Exposed as the property locked and read from column 9; adminClass treats a value of
			/// 1 as a locked site.
			/// </summary>
			private long m_lock;
			private long m_maxnum;
			private long m_needcheck;
			/// <summary>
			/// Comma-separated client addresses that adminClass.reid compares against REMOTE_HOST.
			/// </summary>
			private string m_badip;

		#endregion

		#region 属性集

		public string name
		{
			get
			{
				return m_name;
			}

			set
			{
				m_name = value;
			}
		}
 
	
 
		public string password
		{
			get
			{
				return m_password;
			}

			set
			{
				m_password = value;
			}
		}
 
	
 
		public string adminmail
		{
			get
			{
				return m_adminmail;
			}

			set
			{
				m_adminmail = value;
			}
		}
 
	
 
		public string site
		{
			get
			{
				return m_site;
			}

			set
			{
				m_site = value;
			}
		}
 
	
 
		public string url
		{
			get
			{
				return m_url;
			}

			set
			{
				m_url = value;
			}
		}
 
	
 
  
						

		public long id
		{
			get
			{
				return m_id;
			}

			set
			{
				m_id = value;
			}
		}
 
	
 
		public long perpage
		{
			get
			{
				return m_perpage;
			}

			set
			{
				m_perpage = value;
			}
		}
 
	
 
		public long stat
		{
			get
			{
				return m_stat;
			}

			set
			{
				m_stat = value;
			}
		}
 
	
 

		public string notice
		{
			get
			{
				return m_notice;
			}

			set 
			{
				m_notice = value;
			}
		}

		public string badip
		{
			get
			{
				return m_badip;
			}

			set 
			{
				m_badip = value;
			}
		}

		public long locked
		{
			get
			{
				return m_lock;
			}

			set
			{
				m_lock = value;
			}
		}

		public long maxnum
		{
			get
			{
				return m_maxnum;
			}

			set
			{
				m_maxnum = value;
			}
		}

		public long needcheck
		{
			get
			{
				return m_needcheck;
			}

			set
			{
				m_needcheck = value;
			}
		}
		
		#endregion
		#endregion
	}
}
