/*
 * Reads and writes rows of the Jalretec_friendlink table through the static DbHelperOleDb helper;
 * the class has no fields, so instances keep no state between calls. Single-row methods pass their
 * values as OLE DB parameters, while the list, count and paging methods paste caller-supplied SQL
 * fragments straight into the query text. GetModel fetches one row by ID and hands it to
 * DataRowToModel, which callers can also apply to rows returned by GetList or GetListByPage. Add,
 * Update and the delete methods report success when the helper's result is greater than zero.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_friendlink
	{
		public int GetMaxId()
		{
			return DbHelperOleDb.GetMaxID("ID", "Jalretec_friendlink");
		}

		/// <summary>
		/// Removes every link whose adtype equals tid, not a single row, and gives the caller no
		/// result. Because tid is an int, the text it adds to the statement can only be a number.
		/// </summary>
		public void deleteByTid(int tid)
		{
			string sqlStr = "delete from Jalretec_friendlink where adtype=" + tid;
			DbHelperOleDb.ExecuteSql(sqlStr);
		}

		/// <summary>
		/// Returns false when no row has this ID, because the helper's result is then not above
		/// zero.
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_friendlink ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Each character must be a digit, comma or space, so a list such as "3, 7,12" passes. Any
		/// other character returns false before any SQL is built or run.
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
			strSql.Append("delete from Jalretec_friendlink ");
			strSql.Append(" where ID in (" + IDlist + ")  ");
			return (DbHelperOleDb.ExecuteSql(strSql.ToString()) > 0);
		}

		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Jalretec_friendlink");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// ID is not in the column list, so the model's ID is not written. OLE DB binds parameters
		/// by position, so the array order must match the placeholder order in the VALUES clause.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_friendlink model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_friendlink(");
			strSql.Append("WebName,url,QQ,Addtime,Intro,adtype,orderindex)");
			strSql.Append(" values (");
			strSql.Append("@WebName,@url,@QQ,@Addtime,@Intro,@adtype,@orderindex)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@WebName", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255), new OleDbParameter("@QQ", OleDbType.VarChar, 255), new OleDbParameter("@Addtime", OleDbType.VarChar, 255), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@adtype", OleDbType.Integer), new OleDbParameter("@orderindex", OleDbType.Integer) };
			parameters[0].Value = model.WebName;
			parameters[1].Value = model.url;
			parameters[2].Value = model.QQ;
			parameters[3].Value = model.Addtime;
			parameters[4].Value = model.Intro;
			parameters[5].Value = model.Adtype;
			parameters[6].Value = model.OrderIndex;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_friendlink model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_friendlink set ");
			strSql.Append("WebName=@WebName,");
			strSql.Append("url=@url,");
			strSql.Append("QQ=@QQ,");
			strSql.Append("Addtime=@Addtime,");
			strSql.Append("Intro=@Intro,adtype=@adtype,orderindex=@orderindex");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@WebName", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255), new OleDbParameter("@QQ", OleDbType.VarChar, 255), new OleDbParameter("@Addtime", OleDbType.VarChar, 255), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@adtype", OleDbType.Integer, 4), new OleDbParameter("@orderindex", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.WebName;
			parameters[1].Value = model.url;
			parameters[2].Value = model.QQ;
			parameters[3].Value = model.Addtime;
			parameters[4].Value = model.Intro;
			parameters[5].Value = model.Adtype;
			parameters[6].Value = model.OrderIndex;
			parameters[7].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// strWhere is added after "where" exactly as given and must not be null, since Trim is
		/// called on it. Pass "" or whitespace to get every row.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,WebName,url,QQ,Addtime,Intro,adtype,orderindex ");
			strSql.Append(" FROM Jalretec_friendlink ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// Returns null when no row matches. Only the first row of the first table is mapped.
		/// </summary>
		public JALRETEC.Model.Jalretec_friendlink GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,WebName,url,QQ,Addtime,Intro,adtype,orderindex from Jalretec_friendlink ");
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

		public JALRETEC.Model.Jalretec_friendlink DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_friendlink model = new JALRETEC.Model.Jalretec_friendlink();
			if (row != null)
			{
				// The empty-string test is needed because a DBNull value is not null but prints as
				// "". Without it, int.Parse("") would throw.
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["WebName"] != null)
				{
					model.WebName = row["WebName"].ToString();
				}
				if (row["url"] != null)
				{
					model.url = row["url"].ToString();
				}
				if (row["QQ"] != null)
				{
					model.QQ = row["QQ"].ToString();
				}
				if (row["Addtime"] != null)
				{
					model.Addtime = row["Addtime"].ToString();
				}
				if (row["Intro"] != null)
				{
					model.Intro = row["Intro"].ToString();
				}
				// Unlike ID, adtype and orderindex are parsed without the empty test, so every row
				// mapped here must hold a number in both columns.
				if (row["adtype"] != null)
				{
					model.Adtype = int.Parse(row["adtype"].ToString());
				}
				if (row["orderindex"] != null)
				{
					model.OrderIndex = int.Parse(row["orderindex"].ToString());
				}
			}
			return model;
		}

		/// <summary>
		/// Returns 0 when the helper gives back null. Otherwise the scalar count is converted, for
		/// example a count of 42 becomes 42.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM Jalretec_friendlink ");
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
		/// orderby is prefixed with "T.", so "orderindex asc" becomes "order by T.orderindex asc".
		/// A blank value falls back to newest ID first. Neither argument may be null.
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
			strSql.Append(")AS Row, T.*  from Jalretec_friendlink T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// ROW_NUMBER starts at 1 and BETWEEN includes both ends, so startIndex 11 and endIndex
			// 20 return rows 11 to 20: ten rows, the second page of ten.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
