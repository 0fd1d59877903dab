/*
 * Stores the items of a vote in Jalretec_voteitem, each linked to its vote by vid and carrying a
 * title and a count. Besides single-row add, update, delete and fetch by ID, deleteByTid clears
 * every item of one vote. GetList returns items filtered by a condition the caller supplies. The
 * count values here are what Jalretec_vote.setCount sums into the vote's stored total.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_voteitem
	{
		/// <summary>
		/// Deletes all items whose vid equals tid; for example, tid 7 removes every item of vote 7.
		/// The number of removed rows is discarded.
		/// </summary>
		public void deleteByTid(int tid)
		{
			string sqlStr = "delete from Jalretec_voteitem where vid=" + tid;
			DbHelperOleDb.ExecuteSql(sqlStr);
		}

		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_voteitem ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Add(JALRETEC.Model.Jalretec_voteitem model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_voteitem(");
			strSql.Append("vid,title,count)");
			strSql.Append(" values (");
			strSql.Append("@vid,@title,@count)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@vid", OleDbType.Integer, 4), new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@count", OleDbType.Integer, 4) };
			parameters[0].Value = model.Vid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.Count;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Changing vid moves the item to another vote. Neither vote's stored total is refreshed
		/// here, so setCount must run for both.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_voteitem model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_voteitem set ");
			strSql.Append("vid=@vid,");
			strSql.Append("title=@title,");
			strSql.Append("count=@count");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@vid", OleDbType.Integer, 4), new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@count", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.Vid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.Count;
			parameters[3].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// strWhere is appended verbatim after "where"; for example, "vid=7" lists the items of
		/// vote 7. A blank string returns all items.
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,vid,title,count ");
			strSql.Append(" FROM Jalretec_voteitem ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		public JALRETEC.Model.Jalretec_voteitem GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,vid,title,count from Jalretec_voteitem ");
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
		/// Empty vid or count columns are skipped and stay 0, and a null row returns a model with
		/// defaults.
		/// </summary>
		public JALRETEC.Model.Jalretec_voteitem DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_voteitem model = new JALRETEC.Model.Jalretec_voteitem();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if ((row["vid"] != null) && (row["vid"].ToString() != ""))
				{
					model.Vid = int.Parse(row["vid"].ToString());
				}
				if (row["title"] != null)
				{
					model.title = row["title"].ToString();
				}
				if ((row["count"] != null) && (row["count"].ToString() != ""))
				{
					model.Count = int.Parse(row["count"].ToString());
				}
			}
			return model;
		}
	}
}
