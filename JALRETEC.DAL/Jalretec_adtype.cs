/*
 * Reads and writes Jalretec_adtype category rows through DbHelperOleDb. Single-row calls bind
 * positional parameters, GetList builds a filtered listing, and DataRowToModel is shared by
 * GetModel here and by the BLL's GetModelList.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_adtype
	{
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_adtype ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			// Returns true only when at least one row was deleted, so a missing ID gives false.
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Add(JALRETEC.Model.Jalretec_adtype model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_adtype(");
			strSql.Append("typename,isdelete)");
			strSql.Append(" values (");
			strSql.Append("@typename,@isdelete)");
			// typename and isdelete are bound in the same order as their placeholders, and ID is
			// not inserted.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@typename", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4) };
			parameters[0].Value = model.typename;
			parameters[1].Value = model.Isdelete;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_adtype model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_adtype set ");
			strSql.Append("typename=@typename,");
			strSql.Append("isdelete=@isdelete");
			strSql.Append(" where ID=@ID");
			// @ID sits last to line up with the where placeholder under positional binding.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@typename", OleDbType.VarChar, 255), new OleDbParameter("@isdelete", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.typename;
			parameters[1].Value = model.Isdelete;
			parameters[2].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,typename,isdelete ");
			strSql.Append(" FROM Jalretec_adtype ");
			// strWhere is appended as written. An empty or whitespace-only value leaves out the
			// where clause and returns every row, while a null value throws on Trim.
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			// Runs without parameters, so the condition text must be complete SQL.
			return DbHelperOleDb.Query(strSql.ToString());
		}

		public JALRETEC.Model.Jalretec_adtype GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,typename,isdelete from Jalretec_adtype ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// A missing ID yields null, and otherwise only the first row is mapped.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Never returns null. A null row gives a default model, and DBNull typename becomes "".
		/// </summary>
		public JALRETEC.Model.Jalretec_adtype DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_adtype model = new JALRETEC.Model.Jalretec_adtype();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["typename"] != null)
				{
					model.typename = row["typename"].ToString();
				}
				// isdelete is parsed only when not empty, so DBNull leaves the default, while
				// non-numeric text throws FormatException.
				if ((row["isdelete"] != null) && (row["isdelete"].ToString() != ""))
				{
					model.Isdelete = int.Parse(row["isdelete"].ToString());
				}
			}
			return model;
		}
	}
}
