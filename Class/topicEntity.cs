/*
 * Holds one row of the topic table as private fields behind get/set properties. The parameterless
 * constructor sets strings to empty and numbers to zero. The id constructor loads the row through
 * topicControl.QueryString and reads its 17 columns by position, falling back to the same defaults
 * if no row is found. topicControl.Insert and Update read these properties to write a row back.
 */
using System;
using Sodi;
using Sodi.ADO;
using System.Data;

namespace Class
{
	// <summary>
	// topicEntity 的摘要说明。
	// </summary>
	public class topicEntity
	{
		#region topic

		#region 构架函数

			/// <summary>
			/// usertime and retime are not assigned here and keep DateTime.MinValue until set.
			/// </summary>
			public topicEntity()
			{
				m_id = 0;
				m_username = "";
				m_userurl = "";
				m_usermail = "";
				m_userqq = "";
				m_usertitle = "";
				m_usercontent = "";
				m_top =0;
				m_reply = 0;
				m_recontent = "";
				m_ip = "";
				m_checked = 0;
				m_userface = 0;
				m_whisper = 0;
                m_replycode = "";
                 
			}

			/// <summary>
			/// Each column is read by ordinal, so they must come in the order id, username,
			/// userurl, usermail, userqq, usertime, usertitle, usercontent, top, reply, retime,
			/// recontent, ip, checked, userface, whisper, replycode.
			/// </summary>
			public topicEntity(long sID)
			{
				topicControl QSC = new topicControl();
				DataTable l_Table;
				l_Table = QSC.QueryString("select * from topic where id=" + sID + "");
				if(l_Table.Rows.Count>0)
				{
					m_id = Convert.ToInt64(l_Table.Rows[0][0].ToString());
					m_username = l_Table.Rows[0][1].ToString();
					m_userurl = l_Table.Rows[0][2].ToString();
					m_usermail = l_Table.Rows[0][3].ToString();
					m_userqq = l_Table.Rows[0][4].ToString();
					// Convert.ToDateTime parses the text with the current culture, so the column's
					// string form must parse under that culture; an empty usertime throws.
					m_usertime = Convert.ToDateTime(l_Table.Rows[0][5].ToString());
					m_usertitle = l_Table.Rows[0][6].ToString();
					m_usercontent = l_Table.Rows[0][7].ToString();
					m_top = Convert.ToInt64(l_Table.Rows[0][8].ToString());
					m_reply = Convert.ToInt64(l_Table.Rows[0][9].ToString());
					// An empty reply time becomes the current time on load rather than an
					// exception.
					if (l_Table.Rows[0][10].ToString() == "") 
					    m_retime = System.DateTime.Now; 
					else 
					    m_retime =Convert.ToDateTime(l_Table.Rows[0][10].ToString());
					m_recontent = l_Table.Rows[0][11].ToString();
					m_ip= l_Table.Rows[0][12].ToString();
					// Column 13 maps to m_checked, exposed as the property checked1.
					m_checked = Convert.ToInt64(l_Table.Rows[0][13].ToString());
					m_userface = Convert.ToInt64(l_Table.Rows[0][14].ToString());
					m_whisper = Convert.ToInt64(l_Table.Rows[0][15].ToString());
                    m_replycode = l_Table.Rows[0][16].ToString();
                }
				else
				{
					// When the id is missing, usertime and retime stay unset, as in the
					// parameterless constructor.
					m_id = 0;
					m_username = "";
					m_userurl = "";
					m_usermail = "";
					m_userqq = "";
					m_usertitle = "";
					m_usercontent = "";
					m_top = 0;
					m_reply = 0;
					m_recontent = "";
					m_ip = "";
					m_checked = 0;
					m_userface = 0;
					m_whisper = 0;
					m_replycode = "";
				}

		}
		#endregion 

		#region 变量定义
			private long m_id;
			private string m_username;
			private string m_userurl;
			private string m_usermail;
			private string m_userqq;
			private DateTime m_usertime;
			private string m_usertitle;
			private string m_usercontent;
			private long m_top;
			/// <summary>
			/// Written to the table only by topicControl.Update; Insert leaves it to the table.
			/// </summary>
			private long m_reply;
			private DateTime m_retime;
			private string m_recontent;
			private string m_ip;
			private long m_checked;
			private long m_userface;
			private long m_whisper;
			private string m_replycode;

		#endregion

		#region 属性集

		public string username
		{
			get
			{
				return m_username;
			}

			set
			{
				m_username = value;
			}
		}
 
	
 
		public string userurl
		{
			get
			{
				return m_userurl;
			}

			set
			{
				m_userurl = value;
			}
		}
 
	
 
		public string usermail
		{
			get
			{
				return m_usermail;
			}

			set
			{
				m_usermail = value;
			}
		}
 
	
 
		public string userqq
		{
			get
			{
				return m_userqq;
			}

			set
			{
				m_userqq = value;
			}
		}
 
	
 
  
						

		public string usertitle
		{
			get
			{
				return m_usertitle;
			}

			set
			{
				m_usertitle = value;
			}
		}
 
	
 
		public string usercontent
		{
			get
			{
				return m_usercontent;
			}

			set
			{
				m_usercontent = value;
			}
		}
 
	
  
						

		public string ip
		{
			get
			{
				return m_ip;
			}

			set
			{
				m_ip = value;
			}
		}

		public string recontent
		{
			get
			{
				return m_recontent;
			}

			set
			{
				m_recontent = value;
			}
		}

		public string replycode
		{
			get
			{
				return m_replycode;
			}

			set
			{
				m_replycode = value;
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
 
	
 
		public long top
		{
			get
			{
				return m_top;
			}

			set
			{
				m_top = value;
			}
		}
 
	
 
		public long reply
		{
			get
			{
				return m_reply;
			}

			set
			{
				m_reply = value;
			}
		}

		/// <summary>
		/// Maps the checked column; checked itself is a C# keyword.
		/// </summary>
		public long checked1
		{
			get
			{
				return m_checked;
			}

			set
			{
				m_checked = value;
			}
		}

		public long userface
		{
			get
			{
				return m_userface;
			}

			set
			{
				m_userface = value;
			}
		}

		public long whisper
		{
			get
			{
				return m_whisper;
			}

			set
			{
				m_whisper = value;
			}
		}
 

		public DateTime usertime
		{
			get
			{
				return m_usertime;
			}

			set 
			{
				m_usertime = value;
			}
		}

		/// <summary>
		/// After loading a row with an empty reply time, this holds the time of the load.
		/// </summary>
		public DateTime retime
		{
			get
			{
				return m_retime;
			}

			set
			{
				m_retime = value;
			}
		}
		#endregion
        #endregion
	}
}
