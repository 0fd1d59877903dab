/*
 * Counts and pages rows of any table the caller names, building the SQL text from the passed
 * strings.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Text;

	public class PageCount
	{
		public int getCount(string table, string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select count(1) FROM " + table);
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			object obj = DbHelperOleDb.GetSingle(strSql.ToString());
			// A null scalar from GetSingle is reported as 0.
			if (obj == null)
			{
				return 0;
			}
			return Convert.ToInt32(obj);
		}

		public DataSet GetPageList(string fields, string table, string strWhere, string key, string orderField, bool asc, int pageIndex, int pageSize)
		{
			string order = asc ? " asc" : " desc";
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select " + fields + " FROM " + table);
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			strSql.Append(" order by " + orderField + order + "," + key + order);
			// pageIndex counts from 1, so page 3 of size 10 gives limit 10 offset 20. key breaks
			// ties in orderField and uses the same direction.
			strSql.AppendFormat(" limit {0} offset {1}", pageSize, (pageIndex - 1) * pageSize);
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
