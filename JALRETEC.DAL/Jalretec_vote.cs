/*
 * Stores votes in Jalretec_vote, keyed by column voteid, which maps to the model's ID property.
 * Besides add, update, delete and fetch, setCount rewrites a vote's count column as the sum of its
 * rows in Jalretec_voteitem, linked through their vid column. The total is stored rather than
 * computed on read, so setCount has to run after item counts change for it to stay in step.
 * GetMaxId delegates to DbHelperOleDb.GetMaxID with column voteid and table Jalretec_vote.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_vote
	{
		public int GetMaxId()
		{
			return DbHelperOleDb.GetMaxID("voteid", "Jalretec_vote");
		}

		/// <summary>
		/// The subquery totals count over all items whose vid equals voteid; for example, items
		/// with 3, 5 and 0 give 8. ifnull turns the empty-set result into 0, so a vote with no
		/// items gets 0.
		/// </summary>
		public void setCount(int voteid)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_vote set count=(select ifnull(sum(count),0) from Jalretec_voteitem where vid=@voteid)");
			strSql.Append(" where voteid=@voteid");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@voteid", OleDbType.Integer, 4) };
			parameters[0].Value = voteid;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// Removes only the vote row. Its items in Jalretec_voteitem keep their vid and are removed
		/// separately through Jalretec_voteitem.deleteByTid.
		/// </summary>
		public bool Delete(int voteid)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_vote ");
			strSql.Append(" where voteid=@voteid");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@voteid", OleDbType.Integer, 4) };
			parameters[0].Value = voteid;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// voteid is left out of the column list, so the key is not taken from the model. endtime
		/// and addtime are sent as text.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_vote model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_vote(");
			strSql.Append("title,type,max,endtime,count,addtime)");
			strSql.Append(" values (");
			strSql.Append("@title,@type,@max,@endtime,@count,@addtime)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@type", OleDbType.Integer, 4), new OleDbParameter("@max", OleDbType.Integer, 4), new OleDbParameter("@endtime", OleDbType.VarChar, 255), new OleDbParameter("@count", OleDbType.Integer, 4), new OleDbParameter("@addtime", OleDbType.VarChar, 255) };
			parameters[0].Value = model.title;
			parameters[1].Value = model.Type;
			parameters[2].Value = model.Max;
			parameters[3].Value = model.Endtime;
			parameters[4].Value = model.Count;
			parameters[5].Value = model.Addtime;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public bool Update(JALRETEC.Model.Jalretec_vote model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_vote set ");
			strSql.Append("title=@title,");
			strSql.Append("type=@type,");
			strSql.Append("max=@max,");
			strSql.Append("endtime=@endtime,");
			strSql.Append("count=@count,");
			strSql.Append("addtime=@addtime");
			strSql.Append(" where voteid=@voteid");
			// @voteid is last and receives model.ID, because the where clause follows the set list
			// and OleDb binds by position.
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@title", OleDbType.VarChar, 255), new OleDbParameter("@type", OleDbType.Integer, 4), new OleDbParameter("@max", OleDbType.Integer, 4), new OleDbParameter("@endtime", OleDbType.VarChar, 255), new OleDbParameter("@count", OleDbType.Integer, 4), new OleDbParameter("@addtime", OleDbType.VarChar, 255), new OleDbParameter("@voteid", OleDbType.Integer, 4) };
			parameters[0].Value = model.title;
			parameters[1].Value = model.Type;
			parameters[2].Value = model.Max;
			parameters[3].Value = model.Endtime;
			parameters[4].Value = model.Count;
			parameters[5].Value = model.Addtime;
			parameters[6].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_vote GetModel(int voteid)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select voteid,title,type,max,endtime,count,addtime from Jalretec_vote ");
			strSql.Append(" where voteid=@voteid");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@voteid", OleDbType.Integer, 4) };
			parameters[0].Value = voteid;
			DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
			if (ds.Tables[0].Rows.Count > 0)
			{
				return this.DataRowToModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}

		/// <summary>
		/// Column voteid fills model.ID. Empty integer columns such as max or count are skipped and
		/// remain 0, while text columns turn a database NULL into "".
		/// </summary>
		public JALRETEC.Model.Jalretec_vote DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_vote model = new JALRETEC.Model.Jalretec_vote();
			if (row != null)
			{
				if ((row["voteid"] != null) && (row["voteid"].ToString() != ""))
				{
					model.ID = int.Parse(row["voteid"].ToString());
				}
				if (row["title"] != null)
				{
					model.title = row["title"].ToString();
				}
				if ((row["type"] != null) && (row["type"].ToString() != ""))
				{
					model.Type = int.Parse(row["type"].ToString());
				}
				if ((row["max"] != null) && (row["max"].ToString() != ""))
				{
					model.Max = int.Parse(row["max"].ToString());
				}
				if (row["endtime"] != null)
				{
					model.Endtime = row["endtime"].ToString();
				}
				if ((row["count"] != null) && (row["count"].ToString() != ""))
				{
					model.Count = int.Parse(row["count"].ToString());
				}
				if (row["addtime"] != null)
				{
					model.Addtime = row["addtime"].ToString();
				}
			}
			return model;
		}
	}
}
