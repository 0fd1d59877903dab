/*
 * Keeps rows of Jalretec_tab, each with a tabName, a counter in column count1 and an ishot value,
 * mapped to JALRETEC.Model.Jalretec_tab. isExist checks whether any row holds a given value in a
 * chosen column. setTAB adds one to the counter of the rows with a given name. Both go through
 * DbHelperOleDb, like the add, update, delete and fetch methods. The model's count property
 * carries column count1 in both directions.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_tab
	{
		/// <summary>
		/// field is placed into the SQL text as a column name, while value is bound as a
		/// 255-character VarChar. The answer comes from the helper's Exists on the count(1) query.
		/// </summary>
		public bool isExist(string field, string value)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) from Jalretec_tab");
			strSql.Append(" where " + field + "=@value");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@value", OleDbType.VarChar, 255) };
			parameters[0].Value = value;
			return DbHelperOleDb.Exists(strSql.ToString(), parameters);
		}

		/// <summary>
		/// The addition happens inside the update statement, so no prior read is needed; for
		/// example, 4 becomes 5. Every row with this tabName is increased. If none has it, nothing
		/// changes, and the method neither inserts a row nor reports the miss.
		/// </summary>
		public void setTAB(string tabName)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_tab set count1=count1+1");
			strSql.Append(" where tabName=@tabName");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@tabName", OleDbType.VarChar, 255) };
			parameters[0].Value = tabName;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		public bool Delete(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from Jalretec_tab ");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// The model property count feeds column count1, and ID is not inserted.
		/// </summary>
		public bool Add(JALRETEC.Model.Jalretec_tab model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into Jalretec_tab(");
			strSql.Append("tabName,count1,ishot)");
			strSql.Append(" values (");
			strSql.Append("@tabName,@count1,@ishot)");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@tabName", OleDbType.VarChar, 255), new OleDbParameter("@count1", OleDbType.Integer, 4), new OleDbParameter("@ishot", OleDbType.Integer, 4) };
			parameters[0].Value = model.tabName;
			parameters[1].Value = model.count;
			parameters[2].Value = model.Ishot;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		/// <summary>
		/// Writes tabName, count1 and ishot for the row with model.ID. This replaces any increments
		/// made by setTAB since the model was read.
		/// </summary>
		public bool Update(JALRETEC.Model.Jalretec_tab model)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update Jalretec_tab set ");
			strSql.Append("tabName=@tabName,");
			strSql.Append("count1=@count1,");
			strSql.Append("ishot=@ishot");
			strSql.Append(" where ID=@ID");
			OleDbParameter[] parameters = new OleDbParameter[] { new OleDbParameter("@tabName", OleDbType.VarChar, 255), new OleDbParameter("@count1", OleDbType.Integer, 4), new OleDbParameter("@ishot", OleDbType.Integer, 4), new OleDbParameter("@ID", OleDbType.Integer, 4) };
			parameters[0].Value = model.tabName;
			parameters[1].Value = model.count;
			parameters[2].Value = model.Ishot;
			parameters[3].Value = model.ID;
			return (DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters) > 0);
		}

		public JALRETEC.Model.Jalretec_tab GetModel(int ID)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,tabName,count1,ishot from Jalretec_tab ");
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
		/// count1 is read back into model.count. Empty integer columns are skipped and stay 0, and
		/// a null row returns a model with all defaults.
		/// </summary>
		public JALRETEC.Model.Jalretec_tab DataRowToModel(DataRow row)
		{
			JALRETEC.Model.Jalretec_tab model = new JALRETEC.Model.Jalretec_tab();
			if (row != null)
			{
				if ((row["ID"] != null) && (row["ID"].ToString() != ""))
				{
					model.ID = int.Parse(row["ID"].ToString());
				}
				if (row["tabName"] != null)
				{
					model.tabName = row["tabName"].ToString();
				}
				if ((row["count1"] != null) && (row["count1"].ToString() != ""))
				{
					model.count = int.Parse(row["count1"].ToString());
				}
				if ((row["ishot"] != null) && (row["ishot"].ToString() != ""))
				{
					model.Ishot = int.Parse(row["ishot"].ToString());
				}
			}
			return model;
		}
	}
}
