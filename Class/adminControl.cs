/*
 * Data access for the admin settings table. Each method builds SQL text, creates an ICommonData
 * from DataFactory, opens it, runs the statement and closes it before returning. String fields
 * pass through SqlText, which doubles single quotes so a value like O'Neil stays inside its quoted
 * literal. Numeric fields are concatenated directly.
 */
using System; 
using System.Data;
using Sodi;
using Sodi.ADO; 


namespace Class
{
	/// <summary>
	/// adminControl 的摘要说明。
	/// </summary>
	public class adminControl
	{
		
       
    
		
		#region adminMethod		
			
		public adminControl()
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
		/// 更新 admin 的实例
		/// </summary>

        public bool Update(adminEntity QSE)
        {
            bool _result;
            string _sql = "Update admin set [name]='" + SqlText(QSE.name) + "',[password]='" + SqlText(QSE.password) + "',adminmail ='" + SqlText(QSE.adminmail) + "',[site]='" + SqlText(QSE.site) + "',[url]='" + SqlText(QSE.url) + "',perpage='" + QSE.perpage + "',[stat]='" + QSE.stat + "',[notice]='" + SqlText(QSE.notice) + "',[lock]='" + QSE.locked + "',maxnum='"+QSE.maxnum+"',needcheck='"+QSE.needcheck+"',badip='"+SqlText(QSE.badip)+"'where [id]=" + QSE.id + "";
            ICommonData _dataSole = DataFactory.CreateInstance();
            _dataSole.CommandString = _sql;
            _dataSole.Open();
            // Success means exactly one row changed, so an id with no row, or one matching several
            // rows, returns false.
            _result = _dataSole.RunSql() == 1;
            _dataSole.Close();
            return _result;
        }

        public DataTable QueryString(string SqlString)
        {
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
            string _sql = "select Max(id) from admin";
            ICommonData _dataSole = DataFactory.CreateInstance();
            _dataSole.CommandString = _sql;
            _dataSole.Open();
            // An empty Max(id) result means the table has no rows, so the next id is 1; otherwise
            // a max of 7 gives 8. The scalar is read a second time for the conversion.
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
