/*
 * Reads and writes Jalretec_newType category rows, each with a parent fid and page metadata,
 * through DbHelperOleDb. Add and Update bind six or seven positional parameters, GetList returns a
 * raw DataSet for an optional condition, and GetModel maps a single row through DataRowToModel,
 * the same mapper the BLL applies to every GetList row.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_newType
	{
		public bool Add(JALRETEC.Model.Jalretec_newType model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_newType(");
			strSql.Append("fid,typename,Title,Keywords,Description,isdelete)");
			strSql.Append(" values (");
			strSql.Append("@fid,@typename,@Title,@Keywords,@Description,@isdelete)");
			// Parameter order fid, typename, Title, Keywords, Description, isdelete must mirror
			// the column and placeholder order, because OleDb binds by position. model.ID is never
			// inserted.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@fid", OleDbType.Integer, 4), new OleDbParameter("@typename", OleDbType.VarChar, 255), new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@Keywords", OleDbType.VarChar, 255), new OleDbParameter("@Description", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4) };
			parameters[0].Value = model.Fid;
			parameters[1].Value = model.typename;
			parameters[2].Value = model.Title;
			parameters[3].Value = model.Keywords;
			parameters[4].Value = model.Description;
			parameters[5].Value = model.Isdelete;
			// A positive affected-row count from the helper is reported as success.
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_newType model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_newType set ");
			strSql.Append("fid=@fid,");
			strSql.Append("typename=@typename,");
			strSql.Append("Title=@Title,");
			strSql.Append("Keywords=@Keywords,");
			strSql.Append("Description=@Description,");
			strSql.Append("isdelete=@isdelete");
			strSql.Append(" where ID=@ID");
			// The same six values come first and @ID comes seventh, matching the where clause.
			// Every column is overwritten, so a partially filled model resets the fields it leaves
			// at default.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@fid", OleDbType.Integer, 4), new OleDbParameter("@typename", OleDbType.VarChar, 255), new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@Keywords", OleDbType.VarChar, 255), new OleDbParameter("@Description", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.Fid;
			parameters[1].Value = model.typename;
			parameters[2].Value = model.Title;
			parameters[3].Value = model.Keywords;
			parameters[4].Value = model.Description;
			parameters[5].Value = model.Isdelete;
			parameters[6].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,fid,typename,Title,Keywords,Description,isdelete ");
			strSql.Append(" FROM Jalretec_newType ");
			// An empty or whitespace condition selects all rows. Otherwise the text follows
			// "where" verbatim, for example "fid=0" to list top-level categories if those are
			// stored with fid 0.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// The query runs without parameters, so everything it needs is in the SQL text.
			return DbHelperOleDb.Query(strSql.ToString());
		}

		public JALRETEC.Model.Jalretec_newType GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,fid,typename,Title,Keywords,Description,isdelete from Jalretec_newType ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// Only the first returned row is mapped, and no row gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Returns a fresh model for every call, with defaults when row is null. A DBNull value
		/// yields "" for text columns and skips int.Parse for fid, ID and isdelete.
		/// </summary>
		public JALRETEC.Model.Jalretec_newType DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_newType model = new JALRETEC.Model.Jalretec_newType();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				// Parsing happens only for non-empty values, so a DBNull fid leaves Fid at its
				// default, while non-numeric text throws FormatException.
				if ((row["fid"] != null) && (row["fid"].ToString() != ""))
				{
					model.Fid = int.Parse(row["fid"].ToString());
				}
				if (row["typename"] != null)
				{
					model.typename = row["typename"].ToString();
				}
				// Title, Keywords and Description are copied as text, and a DBNull value becomes
				// an empty string.
				if (row["Title"] != null)
				{
					model.Title = row["Title"].ToString();
				}
				if (row["Keywords"] != null)
				{
					model.Keywords = row["Keywords"].ToString();
				}
				if (row["Description"] != null)
				{
					model.Description = row["Description"].ToString();
				}
				if ((row["isdelete"] != null) && (row["isdelete"].ToString() != ""))
				{
					model.Isdelete = int.Parse(row["isdelete"].ToString());
				}
			}
			return model;
		}
	}
}
