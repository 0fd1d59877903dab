/*
 * Reads and rewrites site settings kept in Jalretec_sysconfig. The class offers only update and
 * fetch by ID, so the settings row must already exist. Update binds eleven settings plus the ID in
 * placeholder order, since OleDb matches parameters by position. GetModel passes the first
 * matching row to DataRowToModel. isRewrite and waterposition are the two integer settings, and
 * every other column is handled as text.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_sysconfig
	{
		/// <summary>
		/// Every setting is overwritten, so callers load the current model with GetModel and change
		/// only the values they need before passing it back. The result is true only when a row
		/// with model.ID was updated.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_sysconfig model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_sysconfig set ");
			strSql.Append("Webname=@Webname,");
			strSql.Append("Doname=@Doname,");
			strSql.Append("Title=@Title,");
			strSql.Append("Keywords=@Keywords,");
			strSql.Append("Description=@Description,");
			strSql.Append("Intro=@Intro,");
			strSql.Append("Downcopyright=@Downcopyright,");
			strSql.Append("isRewrite=@isRewrite,");
			strSql.Append("Logo=@Logo,");
			strSql.Append("Waterurl=@Waterurl,");
			strSql.Append("waterposition=@waterposition");
			strSql.Append(" where ID=@ID");
			// Index 7 (isRewrite) and index 10 (waterposition) are Integer and the rest are
			// VarChar 255. Moving a column in the SQL text requires moving its parameter to the
			// same position in this array.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@Webname", OleDbType.VarChar, 255), new OleDbParameter("@Doname", OleDbType.VarChar, 255), new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@Keywords", OleDbType.VarChar, 255), new OleDbParameter("@Description", OleDbType.VarChar, 255), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@Downcopyright", OleDbType.VarChar, 255), new OleDbParameter("@isRewrite", OleDbType.Integer, 4), new OleDbParameter("@Logo", OleDbType.VarChar, 255), new OleDbParameter("@Waterurl", OleDbType.VarChar, 255), new OleDbParameter("@waterposition", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.Webname;
			parameters[1].Value = model.Doname;
			parameters[2].Value = model.Title;
			parameters[3].Value = model.Keywords;
			parameters[4].Value = model.Description;
			parameters[5].Value = model.Intro;
			parameters[6].Value = model.Downcopyright;
			parameters[7].Value = model.isRewrite;
			parameters[8].Value = model.Logo;
			parameters[9].Value = model.Waterurl;
			parameters[10].Value = model.waterposition;
			parameters[11].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_sysconfig GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,Webname,Doname,Title,Keywords,Description,Intro,Downcopyright,isRewrite,Logo,Waterurl,waterposition from Jalretec_sysconfig ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// No settings row with this ID returns null instead of a default model.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// A null row yields a model with empty fields. A database NULL in a text column becomes
		/// "", while an empty isRewrite or waterposition is skipped and stays 0.
		/// </summary>
		public JALRETEC.Model.Jalretec_sysconfig DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_sysconfig model = new JALRETEC.Model.Jalretec_sysconfig();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["Webname"] != null)
				{
					model.Webname = row["Webname"].ToString();
				}
				if (row["Doname"] != null)
				{
					model.Doname = row["Doname"].ToString();
				}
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
				if (row["Intro"] != null)
				{
					model.Intro = row["Intro"].ToString();
				}
				if (row["Downcopyright"] != null)
				{
					model.Downcopyright = row["Downcopyright"].ToString();
				}
				if ((row["isRewrite"] != null) && (row["isRewrite"].ToString() != ""))
				{
					model.isRewrite = int.Parse(row["isRewrite"].ToString());
				}
				if (row["Logo"] != null)
				{
					model.Logo = row["Logo"].ToString();
				}
				if (row["Waterurl"] != null)
				{
					model.Waterurl = row["Waterurl"].ToString();
				}
				if ((row["waterposition"] != null) && (row["waterposition"].ToString() != ""))
				{
					model.waterposition = int.Parse(row["waterposition"].ToString());
				}
			}
			return model;
		}
	}
}
