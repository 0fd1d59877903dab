/*
 * Stores and retrieves rows of the Jalretec_message table, which holds a sender's name, phone,
 * text, address and time, a read flag, and reply fields. Every call goes to the static
 * DbHelperOleDb helper, and the class itself keeps no data. Add and Update write all nine non-ID
 * columns together, so a reply is recorded by updating the whole row. Rows from GetModel, GetList
 * or GetListByPage become model objects through DataRowToModel, and the list methods take raw
 * WHERE and ORDER BY text.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_message
	{
		public int GetMaxId()
		{
			return DbHelperOleDb.GetMaxID("ID", "Jalretec_message");
		}

		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_message ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// A single character outside digits, comma and space makes the method return false without
		/// touching the table. "4,9" passes, while "4;9" fails.
		/// </summary>
		public bool DeleteList(string IDlist)
		{
			foreach (char ch in IDlist ?? "")
			{
				if ((ch < '0' || ch > '9') && ch != ',' && ch != ' ')
				{
					return false;
				}
			}
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_message ");
			strSql.Append(" where ID in (" + IDlist + ")  ");
			return (DbHelperOleDb.ExecuteSql(strSql.ToString()) > 0);
		}

		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Jalretec_message");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// The insert writes all nine columns, including the reply fields, so callers supply reply
		/// values even for a new message. The database row's ID is not set here.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_message model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_message(");
			strSql.Append("userName,Phone,Content,addIp,Addtime,Isread,Replyuser,Replycontent,Replyaddtime)");
			strSql.Append(" values (");
			strSql.Append("@userName,@Phone,@Content,@addIp,@Addtime,@Isread,@Replyuser,@Replycontent,@Replyaddtime)");
			// Content and Replycontent use size 0, which leaves their length to be taken from the
			// value, so long text is not cut at 255. Isread and Replyuser are bound as integers.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255), new OleDbParameter("@Phone", OleDbType.VarChar, 255), new OleDbParameter("@Content", OleDbType.VarChar, 0), new OleDbParameter("@addIp", OleDbType.VarChar, 255), new OleDbParameter("@Addtime", OleDbType.VarChar, 255), new OleDbParameter("@Isread", OleDbType.Integer, 4), new OleDbParameter("@Replyuser", OleDbType.Integer, 4), new OleDbParameter("@Replycontent", OleDbType.VarChar, 0), new OleDbParameter("@Replyaddtime", OleDbType.VarChar, 255) };
			parameters[0].Value = model.userName;
			parameters[1].Value = model.Phone;
			parameters[2].Value = model.Content;
			parameters[3].Value = model.addIp;
			parameters[4].Value = model.Addtime;
			parameters[5].Value = model.Isread;
			parameters[6].Value = model.Replyuser;
			parameters[7].Value = model.Replycontent;
			parameters[8].Value = model.Replyaddtime;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Every column is overwritten from the model, so a caller marking a message read must
		/// first load it, for example with GetModel, to keep the other fields.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_message model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_message set ");
			strSql.Append("userName=@userName,");
			strSql.Append("Phone=@Phone,");
			strSql.Append("Content=@Content,");
			strSql.Append("addIp=@addIp,");
			strSql.Append("Addtime=@Addtime,");
			strSql.Append("Isread=@Isread,");
			strSql.Append("Replyuser=@Replyuser,");
			strSql.Append("Replycontent=@Replycontent,");
			strSql.Append("Replyaddtime=@Replyaddtime");
			strSql.Append(" where ID=@ID");
			// The ID parameter goes last to match " where ID=@ID" at the end of the statement. OLE
			// DB pairs parameters by position, not by name.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@userName", OleDbType.VarChar, 255), new OleDbParameter("@Phone", OleDbType.VarChar, 255), new OleDbParameter("@Content", OleDbType.VarChar, 0), new OleDbParameter("@addIp", OleDbType.VarChar, 255), new OleDbParameter("@Addtime", OleDbType.VarChar, 255), new OleDbParameter("@Isread", OleDbType.Integer, 4), new OleDbParameter("@Replyuser", OleDbType.Integer, 4), new OleDbParameter("@Replycontent", OleDbType.VarChar, 0), new OleDbParameter("@Replyaddtime", OleDbType.VarChar, 255), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.userName;
			parameters[1].Value = model.Phone;
			parameters[2].Value = model.Content;
			parameters[3].Value = model.addIp;
			parameters[4].Value = model.Addtime;
			parameters[5].Value = model.Isread;
			parameters[6].Value = model.Replyuser;
			parameters[7].Value = model.Replycontent;
			parameters[8].Value = model.Replyaddtime;
			parameters[9].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Returns every column except none of the paging extras. strWhere must be non-null, and a
		/// blank value returns the whole table.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,userName,Phone,Content,addIp,Addtime,Isread,Replyuser,Replycontent,Replyaddtime ");
			strSql.Append(" FROM Jalretec_message ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// Returns null when no message has this ID. Otherwise the first row is converted.
		/// </summary>
		public JALRETEC.Model.Jalretec_message GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,userName,Phone,Content,addIp,Addtime,Isread,Replyuser,Replycontent,Replyaddtime from Jalretec_message ");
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
		/// Returns a model with default values when row is null.
		/// </summary>
		public JALRETEC.Model.Jalretec_message DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_message model = new JALRETEC.Model.Jalretec_message();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["userName"] != null)
				{
					model.userName = row["userName"].ToString();
				}
				if (row["Phone"] != null)
				{
					model.Phone = row["Phone"].ToString();
				}
				if (row["Content"] != null)
				{
					model.Content = row["Content"].ToString();
				}
				if (row["addIp"] != null)
				{
					model.addIp = row["addIp"].ToString();
				}
				if (row["Addtime"] != null)
				{
					model.Addtime = row["Addtime"].ToString();
				}
				// Isread and Replyuser are parsed only when the column is neither null nor empty.
				// For a DBNull, which prints as "", the model keeps its default value.
				if ((row["Isread"] != null) && (row["Isread"].ToString() != ""))
				{
					model.Isread = int.Parse(row["Isread"].ToString());
				}
				if ((row["Replyuser"] != null) && (row["Replyuser"].ToString() != ""))
				{
					model.Replyuser = int.Parse(row["Replyuser"].ToString());
				}
				if (row["Replycontent"] != null)
				{
					model.Replycontent = row["Replycontent"].ToString();
				}
				if (row["Replyaddtime"] != null)
				{
					model.Replyaddtime = row["Replyaddtime"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// A null scalar from the helper counts as 0. For example, passing "Isread=0" counts the
		/// rows whose Isread column is 0.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM Jalretec_message ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			object obj = DbHelperOleDb.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			return Convert.ToInt32(obj);
		}

		/// <summary>
		/// The row number is computed over the filtered rows, ordered by T. plus orderby or, when
		/// orderby is blank, by ID descending. Both strings must be non-null.
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby);
			}
			else
			{
				strSql.Append("order by T.ID desc");
			}
			strSql.Append(")AS Row, T.*  from Jalretec_message T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// The range is inclusive and numbering starts at 1. Page p of size n is therefore
			// startIndex (p-1)*n+1 and endIndex p*n, for example 21 to 30 for page 3 of 10.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
