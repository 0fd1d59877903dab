/*
 * Reads and writes Jalretec_ads rows through DbHelperOleDb. Add and Update bind parameters by
 * position, GetModel maps the first row through DataRowToModel, and deleteByTid removes all ads of
 * one adtype at once.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_ads
	{
		public void deleteByTid(int tid)
		{
			// tid is an int, so the built text is always a number, for example "adtype=3". Every
			// matching row is deleted, and the affected count is discarded.
			string sqlStr = "delete from Jalretec_ads where adtype=" + tid;
			DbHelperOleDb.ExecuteSql(sqlStr);
		}

		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_ads ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			// True only when the helper reports at least one deleted row, so an unknown ID gives
			// false.
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Add(JALRETEC.Model.Jalretec_ads model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_ads(");
			strSql.Append("title,imgurl,url,adtype)");
			strSql.Append(" values (");
			strSql.Append("@title,@imgurl,@url,@adtype)");
			// ID is omitted from the insert, so model.ID has no effect here. Parameter order
			// follows title, imgurl, url, adtype as OleDb's positional binding requires.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@imgurl", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255), new OleDbParameter("@adtype", OleDbType.Integer, 4) };
			parameters[0].Value = model.title;
			parameters[1].Value = model.imgurl;
			parameters[2].Value = model.url;
			parameters[3].Value = model.Adtype;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_ads model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_ads set ");
			strSql.Append("title=@title,");
			strSql.Append("imgurl=@imgurl,");
			strSql.Append("url=@url,");
			strSql.Append("adtype=@adtype");
			strSql.Append(" where ID=@ID");
			// @ID is fifth to match the where clause placeholder, which comes after the four set
			// columns.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@imgurl", OleDbType.VarChar, 255), new OleDbParameter("@url", OleDbType.VarChar, 255), new OleDbParameter("@adtype", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.title;
			parameters[1].Value = model.imgurl;
			parameters[2].Value = model.url;
			parameters[3].Value = model.Adtype;
			parameters[4].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_ads GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,title,imgurl,url,adtype from Jalretec_ads ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// Only the first row is used, and an ID with no row gives null.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Returns a model even for a null row. DBNull text columns become "" through ToString, and
		/// an empty adtype leaves Adtype at its default.
		/// </summary>
		public JALRETEC.Model.Jalretec_ads DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_ads model = new JALRETEC.Model.Jalretec_ads();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["title"] != null)
				{
					model.title = row["title"].ToString();
				}
				if (row["imgurl"] != null)
				{
					model.imgurl = row["imgurl"].ToString();
				}
				if (row["url"] != null)
				{
					model.url = row["url"].ToString();
				}
				// A non-integer adtype value makes int.Parse throw rather than being skipped.
				if ((row["adtype"] != null) && (row["adtype"].ToString() != ""))
				{
					model.Adtype = int.Parse(row["adtype"].ToString());
				}
			}
			return model;
		}
	}
}
