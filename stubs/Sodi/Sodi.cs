// Stand-in for the Sodi.ADO data library: the members that the Class files call, handing their Jet (Access) SQL
// to SQLite through Mono.Data.Sqlite, on the file that the connection string's Data Source names.
namespace Sodi.ADO
{
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using Mono.Data.Sqlite;

	public enum DataConnectType
	{
		Oledb
	}

	public class DataConfig
	{
		public static string DefaultConnStr;
		public static DataConnectType DefaultConnType;
	}

	public interface ICommonData
	{
		string CommandString { get; set; }
		void Open();
		void Close();
		int RunSql();
		DataTable GetDataTable();
		object GetScalar();
	}

	public class DataFactory
	{
		public static ICommonData CreateInstance()
		{
			return new SqliteData();
		}
	}

	class SqliteData : ICommonData
	{
		private SqliteConnection conn;
		private string commandString;

		public string CommandString
		{
			get { return commandString; }
			set { commandString = value; }
		}

		public void Open()
		{
			DbConnectionStringBuilder jet = new DbConnectionStringBuilder();
			jet.ConnectionString = DataConfig.DefaultConnStr;
			conn = new SqliteConnection("Data Source=" + jet["Data Source"]);
			conn.Open();
		}

		public void Close()
		{
			conn.Close();
		}

		public int RunSql()
		{
			return Command().ExecuteNonQuery();
		}

		public DataTable GetDataTable()
		{
			DataTable table = new DataTable();
			new SqliteDataAdapter(Command()).Fill(table);
			return table;
		}

		public object GetScalar()
		{
			return Command().ExecuteScalar();
		}

		// Jet's "select top N ..." is SQLite's "... limit N"; a date-time literal is stored sortable, as Jet's Date/Time is
		private SqliteCommand Command()
		{
			string sql = Regex.Replace(commandString, @"^\s*select\s+top\s+(\d+)\s+(.*)$", "select $2 limit $1", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			sql = Regex.Replace(sql, "'((?:[^']|'')*)'", delegate(Match m)
			{
				DateTime time;
				if (DateTime.TryParseExact(m.Groups[1].Value, "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out time))
					return "'" + time.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
				return m.Value;
			});
			return new SqliteCommand(sql, conn);
		}
	}
}
