/*
 * Stores and loads rows of Jalretec_page, which hold an ID, Title, Intro and Content, using the
 * same pattern as the news class. Statements are parameterized and sent through DbHelperOleDb,
 * each write returns a bool from the affected-row count, and GetModel feeds its first row to
 * DataRowToModel. Parameters are listed in placeholder order because OleDb binds them by position.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_page
	{
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_page ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Only Title, Intro and Content are inserted, and the ID is left to the table. Content
		/// carries size 0, so its length is not capped at 255 like the other two.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_page model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_page(");
			strSql.Append("Title,Intro,Content)");
			strSql.Append(" values (");
			strSql.Append("@Title,@Intro,@Content)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@Content", OleDbType.VarChar, 0) };
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Intro;
			parameters[2].Value = model.Content;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Rewrites all three text columns of the row that matches model.ID, and returns false when
		/// no row has that ID.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_page model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_page set ");
			strSql.Append("Title=@Title,");
			strSql.Append("Intro=@Intro,");
			strSql.Append("Content=@Content");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@Content", OleDbType.VarChar, 0), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Intro;
			parameters[2].Value = model.Content;
			parameters[3].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_page GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,Title,Intro,Content from Jalretec_page ");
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
		/// A null row gives an empty model with ID 0. A database NULL in a text column becomes ""
		/// through DBNull.ToString(), and an empty ID is skipped, so ID stays 0.
		/// </summary>
		public JALRETEC.Model.Jalretec_page DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_page model = new JALRETEC.Model.Jalretec_page();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["Title"] != null)
				{
					model.Title = row["Title"].ToString();
				}
				if (row["Intro"] != null)
				{
					model.Intro = row["Intro"].ToString();
				}
				if (row["Content"] != null)
				{
					model.Content = row["Content"].ToString();
				}
			}
			return model;
		}
	}
}
