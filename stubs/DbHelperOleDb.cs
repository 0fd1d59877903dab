// Stand-in for Maticsoft.DBUtility.DbHelperOleDb, the maker's OLE DB helper: the members the DAL calls,
// written from those callers, handing every statement to SQLite through Mono.Data.Sqlite
// with the connection string of appSettings "ConnectionString".
namespace Maticsoft.DBUtility
{
	using JALRETEC.DAL;
	using Mono.Data.Sqlite;
	using System;
	using System.Configuration;
	using System.Data;

	public abstract class DbHelperOleDb
	{
		public static string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

		/// <summary>
		/// In this stub this gives the current maximum, or 0 for an empty table. Maticsoft's helper
		/// gives the maximum plus one, or 1.
		/// </summary>
		public static int GetMaxID(string FieldName, string TableName)
		{
			object obj = GetSingle("select max(" + FieldName + ") from " + TableName);
			return (obj == null) ? 0 : Convert.ToInt32(obj);
		}

		public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
		{
			object obj = GetSingle(strSql, cmdParms);
			return (obj != null) && (Convert.ToInt32(obj) != 0);
		}

		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		public static object GetSingle(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			{
				object obj = cmd.ExecuteScalar();
				return (obj == null || obj == DBNull.Value) ? null : obj;
			}
		}

		public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (SqliteConnection connection = new SqliteConnection(connectionString))
			using (SqliteCommand cmd = PrepareCommand(connection, SQLString, cmdParms))
			using (SqliteDataAdapter da = new SqliteDataAdapter(cmd))
			{
				DataSet ds = new DataSet();
				da.Fill(ds, "ds");
				return ds;
			}
		}

		private static SqliteCommand PrepareCommand(SqliteConnection conn, string cmdText, OleDbParameter[] cmdParms)
		{
			conn.Open();
			SqliteCommand cmd = new SqliteCommand(cmdText, conn);
			foreach (OleDbParameter parm in cmdParms)
			{
				cmd.Parameters.Add(new SqliteParameter(parm.ParameterName, parm.Value ?? DBNull.Value));
			}
			return cmd;
		}
	}
}
