/*
 * Provides the same data-access methods for the Jalretec_key table, which holds a keyName and a
 * url per ID, through the static DbHelperOleDb helper. Lookups by ID bind the ID as an OLE DB
 * parameter. GetList, GetRecordCount and GetListByPage insert caller-written WHERE and ORDER BY
 * text unchanged. GetModel relies on DataRowToModel to turn the single fetched row into a model
 * object.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_key
	{
		public int GetMaxId()
		{
			return DbHelperOleDb.GetMaxID("ID", "Jalretec_key");
		}

		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_key ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// The list is accepted only if it contains nothing but digits, commas and spaces, for
		/// example "1,2,5". Otherwise it returns false and nothing is deleted.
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
			strSql.Append("delete from Jalretec_key ");
			strSql.Append(" where ID in (" + IDlist + ")  ");
			return (DbHelperOleDb.ExecuteSql(strSql.ToString()) > 0);
		}

		public bool Exists(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Jalretec_key");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// Only keyName and url are sent, and ID is not part of the insert. Parameters bind by
		/// position, so keyName must stay first and url second.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_key model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_key(");
			strSql.Append("keyName,url)");
			strSql.Append(" values (");
			strSql.Append("@keyName,@url)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@keyName", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255) };
			parameters[0].Value = model.keyName;
			parameters[1].Value = model.url;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// The update targets the row whose ID equals model.ID. It returns false if that ID matches
		/// nothing.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_key model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_key set ");
			strSql.Append("keyName=@keyName,");
			strSql.Append("url=@url");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@keyName", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.keyName;
			parameters[1].Value = model.url;
			parameters[2].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Pass "" for all rows, because a null strWhere throws on Trim. A non-blank value is
		/// appended after "where" without any change.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,keyName,url ");
			strSql.Append(" FROM Jalretec_key ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// Yields null rather than an empty model when the ID is not found.
		/// </summary>
		public JALRETEC.Model.Jalretec_key GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,keyName,url from Jalretec_key ");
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

		public JALRETEC.Model.Jalretec_key DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_key model = new JALRETEC.Model.Jalretec_key();
			if (row != null)
			{
				// DBNull is not null and gives "" from ToString, so the second check keeps
				// int.Parse from seeing an empty string. keyName and url simply become "" in that
				// case.
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["keyName"] != null)
				{
					model.keyName = row["keyName"].ToString();
				}
				if (row["url"] != null)
				{
					model.url = row["url"].ToString();
				}
			}
			return model;
		}

		/// <summary>
		/// If the helper's scalar is null the count is 0. Otherwise Convert.ToInt32 turns the
		/// returned count into an int.
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM Jalretec_key ");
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
		/// With orderby "" the rows are numbered by ID descending. Otherwise the text follows
		/// "order by T.", so it must start with a column name.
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
			strSql.Append(")AS Row, T.*  from Jalretec_key T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// Row numbers are 1-based and the range is inclusive: startIndex 1 and endIndex 10
			// give the first ten rows in the chosen order.
			strSql.AppendFormat(" WHERE TT.Row between {0} and {1}", startIndex, endIndex);
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
