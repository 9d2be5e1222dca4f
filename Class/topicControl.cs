/*
 * Data access for the topic table. Insert, Delete and Update each build one SQL statement, run it
 * through an ICommonData from DataFactory and report whether exactly one row was affected.
 * QueryString returns any given query as a DataTable, and topicEntity uses it to load a row.
 * GetMaxID gives the next id. Text fields pass through SqlText, which doubles single quotes;
 * numbers and dates are concatenated directly.
 */
using System; 
using System.Data;
using Sodi;
using Sodi.ADO; 


namespace Class
{
	/// <summary>
	/// topicControl 的摘要说明。
	/// </summary>
	public class topicControl
	{
		
        
		#region topicMethod		
			
		public topicControl()
		{
		}         

		//SQL 字符串转义
		private static string SqlText(string value)
		{
			if (value == null)
			{
				return "";
			}
			return value.Replace("'", "''");
		}


		/// <summary>
		/// 插入 topic 的实例
		/// </summary>
		
		public bool   Insert(topicEntity QSE)

        
        {
            bool _result;
            // The caller supplies the id, which GetMaxID can provide. reply, retime and recontent
            // are left out of the column list, so a new row takes whatever the table gives them.
            // usertime is formatted with DateTime.ToString under the current culture before being
            // quoted.
            string _sql = "Insert into topic([id],[username],[userurl],usermail,userqq,usertime,usertitle,usercontent,[top],[ip],[checked],userface,whisper,replycode)values('" + QSE.id + "','" + SqlText(QSE.username) + "','" + SqlText(QSE.userurl) + "','" + SqlText(QSE.usermail) + "','" + SqlText(QSE.userqq) + "','" + QSE.usertime + "','" + SqlText(QSE.usertitle) + "','" + SqlText(QSE.usercontent) + "','" + QSE.top + "','" + SqlText(QSE.ip) + "','" + QSE.checked1 + "','" + QSE.userface + "','" + QSE.whisper + "','" + SqlText(QSE.replycode) + "')";
            ICommonData _dataSole = DataFactory.CreateInstance();
            _dataSole.CommandString = _sql;
            _dataSole.Open();
            _result = _dataSole.RunSql() == 1;
            _dataSole.Close();
            return _result;
        }
        
    

		/// <summary>
		/// 删除 topic的实例
		/// </summary>
		
		public bool Delete(topicEntity QSE)
		{
			bool _result;
            // Only the id is used; other fields of the entity are ignored.
            string _sql = "delete from topic where id=" + QSE.id + "";
			ICommonData _dataSole = DataFactory.CreateInstance();
			_dataSole.CommandString = _sql;
			_dataSole.Open();
			_result = _dataSole.RunSql() == 1;
			_dataSole.Close();
			return _result;
		}


		/// <summary>
		/// 更新 topic 的实例
		/// </summary>

        public bool Update(topicEntity QSE)
        {
            bool _result;
            // Leaves id, usertime, ip, userface, whisper and replycode untouched; reply, retime
            // and recontent are written only here.
            string _sql = "Update topic set [username]='" + SqlText(QSE.username) + "',[userurl]='" + SqlText(QSE.userurl) + "',usermail ='" + SqlText(QSE.usermail) + "',userqq='" + SqlText(QSE.userqq) + "',usertitle='" + SqlText(QSE.usertitle) + "',usercontent='" + SqlText(QSE.usercontent) + "',[top]='" + QSE.top + "',reply='" + QSE.reply + "',retime='" + QSE.retime + "',recontent='" + SqlText(QSE.recontent) + "',checked='" + QSE.checked1 + "'where id=" + QSE.id + "";
            ICommonData _dataSole = DataFactory.CreateInstance();
            _dataSole.CommandString = _sql;
            _dataSole.Open();
            _result = _dataSole.RunSql() == 1;
            _dataSole.Close();
            return _result;
        }
 
 
		/// <summary>
		/// 执行SQl语句查询
		/// </summary>


	    public DataTable QueryString(string SqlString)
	    {
		    // The caller's SQL runs as given, so quoting any values in it is the caller's job.
		    DataTable _dataTable;
		    ICommonData _dataSole = DataFactory.CreateInstance();
		    _dataSole.CommandString = SqlString;
		    _dataSole.Open();
		    _dataTable = _dataSole.GetDataTable();
		    _dataSole.Close();
		    return (_dataTable);
	    }


         public long  GetMaxID()
         {
             long _result;
             string _sql = "select Max(id) from topic";
 	         ICommonData _dataSole = DataFactory.CreateInstance();
             _dataSole.CommandString = _sql;
             _dataSole.Open();
             // An empty table gives an empty Max(id) and so yields 1, and a max of 41 yields 42.
             if (_dataSole.GetScalar().ToString() == "")
             {
                 _result = 0;
             }
             else
             {
                 _result = System.Convert.ToInt64(_dataSole.GetScalar());
             } 
             _dataSole.Close();
             return _result + 1;
         }


  
  
 		#endregion
	}
}
