/*
 * Maps rows of the Jalretec_news table to and from JALRETEC.Model.Jalretec_news objects through
 * the static DbHelperOleDb helper, and keeps no state between calls. Add, Update and the
 * single-row Delete send parameterized SQL and turn the helper's returned count into a bool.
 * deleteByTid removes every article of one ntype at once and discards the count. GetModel runs a
 * keyed select and passes the first row to DataRowToModel, which is public and works on any
 * DataRow that carries these columns. Each parameter array follows the placeholder order of its
 * SQL text, because OleDb binds parameters by position.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_news
	{
		/// <summary>
		/// Removes all articles whose ntype equals tid; for example, tid 3 builds "delete from
		/// Jalretec_news where ntype=3". Because tid is an int, the text is a plain integer, and
		/// the method does not report how many rows matched.
		/// </summary>
		public void deleteByTid(int tid)
		{
			string sqlStr = "delete from Jalretec_news where ntype=" + tid;
			DbHelperOleDb.ExecuteSql(sqlStr);
		}

		/// <summary>
		/// Returns true only when the helper reports more than zero affected rows, so an ID with no
		/// row gives false rather than an error.
		/// </summary>
		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_news ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// ID is not in the column list, so the model's ID is ignored and the key is left to the
		/// database. The method returns true when the helper reports at least one row inserted.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_news model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_news(");
			strSql.Append("Title,ntype,addtime,adduser,author,clickcount,Content,Intro,ishot,isred,source,Tab,Titleimg)");
			strSql.Append(" values (");
			strSql.Append("@Title,@ntype,@addtime,@adduser,@author,@clickcount,@Content,@Intro,@ishot,@isred,@source,@Tab,@Titleimg)");
			// Content is declared with size 0, so its length follows the value instead of the 255
			// given to the other text parameters. addtime is sent as VarChar text, matching the
			// string Addtime property.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@ntype", OleDbType.Integer, 4), new OleDbParameter("@addtime", OleDbType.VarChar, 255), new OleDbParameter("@adduser", OleDbType.Integer, 4), new OleDbParameter("@author", OleDbType.VarChar, 255), new OleDbParameter("@clickcount", OleDbType.Integer, 4), new OleDbParameter("@Content", OleDbType.VarChar, 0), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@ishot", OleDbType.Integer, 4), new OleDbParameter("@isred", OleDbType.Integer, 4), new OleDbParameter("@source", OleDbType.VarChar, 255), new OleDbParameter("@Tab", OleDbType.VarChar, 255), new OleDbParameter("@Titleimg", OleDbType.VarChar, 255) };
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Ntype;
			parameters[2].Value = model.Addtime;
			parameters[3].Value = model.Adduser;
			parameters[4].Value = model.author;
			parameters[5].Value = model.Clickcount;
			parameters[6].Value = model.Content;
			parameters[7].Value = model.Intro;
			parameters[8].Value = model.Ishot;
			parameters[9].Value = model.Isred;
			parameters[10].Value = model.source;
			parameters[11].Value = model.Tab;
			parameters[12].Value = model.Titleimg;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_news model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_news set ");
			strSql.Append("Title=@Title,");
			strSql.Append("ntype=@ntype,");
			strSql.Append("addtime=@addtime,");
			strSql.Append("adduser=@adduser,");
			strSql.Append("author=@author,");
			strSql.Append("clickcount=@clickcount,");
			strSql.Append("Content=@Content,");
			strSql.Append("Intro=@Intro,");
			strSql.Append("ishot=@ishot,");
			strSql.Append("isred=@isred,");
			strSql.Append("source=@source,");
			strSql.Append("Tab=@Tab,");
			strSql.Append("Titleimg=@Titleimg");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@Title", OleDbType.VarChar, 255), new OleDbParameter("@ntype", OleDbType.Integer, 4), new OleDbParameter("@addtime", OleDbType.VarChar, 255), new OleDbParameter("@adduser", OleDbType.Integer, 4), new OleDbParameter("@author", OleDbType.VarChar, 255), new OleDbParameter("@clickcount", OleDbType.Integer, 4), new OleDbParameter("@Content", OleDbType.VarChar, 0), new OleDbParameter("@Intro", OleDbType.VarChar, 255), new OleDbParameter("@ishot", OleDbType.Integer, 4), new OleDbParameter("@isred", OleDbType.Integer, 4), new OleDbParameter("@source", OleDbType.VarChar, 255), new OleDbParameter("@Tab", OleDbType.VarChar, 255), new OleDbParameter("@Titleimg", OleDbType.VarChar, 255), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.Title;
			parameters[1].Value = model.Ntype;
			parameters[2].Value = model.Addtime;
			parameters[3].Value = model.Adduser;
			parameters[4].Value = model.author;
			parameters[5].Value = model.Clickcount;
			parameters[6].Value = model.Content;
			parameters[7].Value = model.Intro;
			parameters[8].Value = model.Ishot;
			parameters[9].Value = model.Isred;
			parameters[10].Value = model.source;
			parameters[11].Value = model.Tab;
			parameters[12].Value = model.Titleimg;
			parameters[13].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_news GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,Title,ntype,addtime,adduser,author,clickcount,Content,Intro,ishot,isred,source,Tab,Titleimg from Jalretec_news ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			// An ID with no row yields null, so callers must check the result before using it.
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// A null row gives a model with every field at its default rather than null. Database
		/// NULLs arrive as DBNull, whose ToString() is "". Text fields therefore become empty
		/// strings, while the != "" test skips the int fields and leaves them 0. A column missing
		/// from the row makes the indexer throw, so the row must carry all fourteen selected
		/// columns.
		/// </summary>
		public JALRETEC.Model.Jalretec_news DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_news model = new JALRETEC.Model.Jalretec_news();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					// int.Parse works on the text form, so a stored 42 becomes "42" and then 42
					// again. A value that is not an integer string throws FormatException.
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["Title"] != null)
				{
					model.Title = row["Title"].ToString();
				}
				if ((row["ntype"] != null) && (row["ntype"].ToString() != ""))
				{
					model.Ntype = int.Parse(row["ntype"].ToString());
				}
				if (row["addtime"] != null)
				{
					model.Addtime = row["addtime"].ToString();
				}
				if ((row["adduser"] != null) && (row["adduser"].ToString() != ""))
				{
					model.Adduser = int.Parse(row["adduser"].ToString());
				}
				if (row["author"] != null)
				{
					model.author = row["author"].ToString();
				}
				if ((row["clickcount"] != null) && (row["clickcount"].ToString() != ""))
				{
					model.Clickcount = int.Parse(row["clickcount"].ToString());
				}
				if (row["Content"] != null)
				{
					model.Content = row["Content"].ToString();
				}
				if (row["Intro"] != null)
				{
					model.Intro = row["Intro"].ToString();
				}
				if ((row["ishot"] != null) && (row["ishot"].ToString() != ""))
				{
					model.Ishot = int.Parse(row["ishot"].ToString());
				}
				if ((row["isred"] != null) && (row["isred"].ToString() != ""))
				{
					model.Isred = int.Parse(row["isred"].ToString());
				}
				if (row["source"] != null)
				{
					model.source = row["source"].ToString();
				}
				if (row["Tab"] != null)
				{
					model.Tab = row["Tab"].ToString();
				}
				if (row["Titleimg"] != null)
				{
					model.Titleimg = row["Titleimg"].ToString();
				}
			}
			return model;
		}
	}
}
