/*
 * Reads and writes Jalretec_admin rows through DbHelperOleDb with parameterised SQL. Exists and
 * Admin_Login look accounts up by userName, Add and Update write all twelve non-key columns, and
 * GetModel and Admin_Login both route their first result row through DataRowToModel to build the
 * model.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_admin
	{
		public bool Exists(string userName)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Jalretec_admin");
			strSql.Append(" where userName=@userName");
			// OleDb binds parameters by position, not by name, so each array's order must follow
			// the order of the placeholders in its SQL text.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255) };
			parameters[0].Value = userName;
			// Sends the count(1) query to DbHelperOleDb.Exists, which turns that count into the
			// returned bool.
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		public JALRETEC.Model.Jalretec_admin Admin_Login(string userName, string Pwd)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,userName,Pwd,QQ,Phone,safe,addcount,logincount,lastip,lasttime,addtime,isdelete,NewsSale from Jalretec_admin ");
			// Only rows with isdelete=0 can log in. If several rows match, the first row the query
			// returns is used, and no match returns null.
			strSql.Append(" where userName=@userName and Pwd=@Pwd and isdelete=0");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255), new OleDbParameter("@Pwd", OleDbType.VarChar, 255) };
			parameters[0].Value = userName;
			parameters[1].Value = Pwd;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		public bool Add(JALRETEC.Model.Jalretec_admin model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_admin(");
			strSql.Append("userName,Pwd,QQ,Phone,safe,addcount,logincount,lastip,lasttime,addtime,isdelete,NewsSale)");
			strSql.Append(" values (");
			strSql.Append("@userName,@Pwd,@QQ,@Phone,@safe,@addcount,@logincount,@lastip,@lasttime,@addtime,@isdelete,@NewsSale)");
			// ID is left out of the insert list, so model.ID is ignored. The twelve parameters
			// match the placeholder order from userName to NewsSale.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255), new OleDbParameter("@Pwd", OleDbType.VarChar, 255), new OleDbParameter("@QQ", OleDbType.VarChar, 255), new OleDbParameter("@Phone", OleDbType.VarChar, 255), new OleDbParameter("@safe", OleDbType.VarChar, 255), new OleDbParameter("@addcount", OleDbType.Integer, 4), new OleDbParameter("@logincount", OleDbType.Integer, 4), new OleDbParameter("@lastip", OleDbType.VarChar, 255), new OleDbParameter("@lasttime", OleDbType.VarChar, 255), new OleDbParameter("@addtime", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4), new OleDbParameter("@NewsSale", OleDbType.VarChar, 255) };
			parameters[0].Value = model.userName;
			parameters[1].Value = model.Pwd;
			parameters[2].Value = model.QQ;
			parameters[3].Value = model.Phone;
			parameters[4].Value = model.safe;
			parameters[5].Value = model.Addcount;
			parameters[6].Value = model.Logincount;
			parameters[7].Value = model.Lastip;
			parameters[8].Value = model.Lasttime;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.Isdelete;
			parameters[11].Value = model.NewsSale;
			// Success means the helper reported more than zero affected rows.
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Overwrites every column, including Pwd, safe and the counters, so the caller must pass a
		/// fully populated model, for example one loaded by GetModel and then edited. Any field
		/// left at its default is written back as that default.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_admin model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_admin set ");
			strSql.Append("userName=@userName,");
			strSql.Append("Pwd=@Pwd,");
			strSql.Append("QQ=@QQ,");
			strSql.Append("Phone=@Phone,");
			strSql.Append("safe=@safe,");
			strSql.Append("addcount=@addcount,");
			strSql.Append("logincount=@logincount,");
			strSql.Append("lastip=@lastip,");
			strSql.Append("lasttime=@lasttime,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("isdelete=@isdelete,");
			strSql.Append("NewsSale=@NewsSale");
			strSql.Append(" where ID=@ID");
			// @ID comes last because its placeholder is last, in the where clause. Moving it would
			// bind values to the wrong columns.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255), new OleDbParameter("@Pwd", OleDbType.VarChar, 255), new OleDbParameter("@QQ", OleDbType.VarChar, 255), new OleDbParameter("@Phone", OleDbType.VarChar, 255), new OleDbParameter("@safe", OleDbType.VarChar, 255), new OleDbParameter("@addcount", OleDbType.Integer, 4), new OleDbParameter("@logincount", OleDbType.Integer, 4), new OleDbParameter("@lastip", OleDbType.VarChar, 255), new OleDbParameter("@lasttime", OleDbType.VarChar, 255), new OleDbParameter("@addtime", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4), new OleDbParameter("@NewsSale", OleDbType.VarChar, 255), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.userName;
			parameters[1].Value = model.Pwd;
			parameters[2].Value = model.QQ;
			parameters[3].Value = model.Phone;
			parameters[4].Value = model.safe;
			parameters[5].Value = model.Addcount;
			parameters[6].Value = model.Logincount;
			parameters[7].Value = model.Lastip;
			parameters[8].Value = model.Lasttime;
			parameters[9].Value = model.addtime;
			parameters[10].Value = model.Isdelete;
			parameters[11].Value = model.NewsSale;
			parameters[12].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Returns the first row for ID mapped to a model, or null when no row exists.
		/// </summary>
		public JALRETEC.Model.Jalretec_admin GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,userName,Pwd,QQ,Phone,safe,addcount,logincount,lastip,lasttime,addtime,isdelete,NewsSale from Jalretec_admin ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Always returns a model, and for a null row one with every field at its default. A null
		/// database value arrives as DBNull, which is not null and turns to an empty string, so
		/// text fields then get "" and numeric fields keep their defaults.
		/// </summary>
		public JALRETEC.Model.Jalretec_admin DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_admin model = new JALRETEC.Model.Jalretec_admin();
			if (row != null)
			{
				// The empty-string test skips DBNull for numeric columns. A non-numeric value
				// still makes int.Parse throw FormatException, and a missing column makes the
				// indexer throw.
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["userName"] != null)
				{
					model.userName = row["userName"].ToString();
				}
				if (row["Pwd"] != null)
				{
					model.Pwd = row["Pwd"].ToString();
				}
				if (row["QQ"] != null)
				{
					model.QQ = row["QQ"].ToString();
				}
				if (row["Phone"] != null)
				{
					model.Phone = row["Phone"].ToString();
				}
				if (row["safe"] != null)
				{
					model.safe = row["safe"].ToString();
				}
				// addcount, logincount and isdelete follow the same rule: parsed only when the
				// value is not empty, otherwise left at the model's default.
				if ((row["addcount"] != null) && (row["addcount"].ToString() != ""))
				{
					model.Addcount = int.Parse(row["addcount"].ToString());
				}
				if ((row["logincount"] != null) && (row["logincount"].ToString() != ""))
				{
					model.Logincount = int.Parse(row["logincount"].ToString());
				}
				if (row["lastip"] != null)
				{
					model.Lastip = row["lastip"].ToString();
				}
				if (row["lasttime"] != null)
				{
					// lasttime and addtime are stored and read as text, matching the VarChar
					// parameters used by Add and Update.
					model.Lasttime = row["lasttime"].ToString();
				}
				if (row["addtime"] != null)
				{
					model.addtime = row["addtime"].ToString();
				}
				if ((row["isdelete"] != null) && (row["isdelete"].ToString() != ""))
				{
					model.Isdelete = int.Parse(row["isdelete"].ToString());
				}
				if (row["NewsSale"] != null)
				{
					model.NewsSale = row["NewsSale"].ToString();
				}
			}
			return model;
		}
	}
}
