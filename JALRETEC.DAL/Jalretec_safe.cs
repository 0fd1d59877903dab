/*
 * Reads the ID, fid and name columns of Jalretec_safe. A non-blank strWhere is appended verbatim
 * after "where", and a blank one returns every row.
 */
namespace JALRETEC.DAL
{
	using Maticsoft.DBUtility;
	using System;
	using System.Data;
	using System.Data.OleDb;
	using System.Text;

	public class Jalretec_safe
	{
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select ID,fid,name ");
			strSql.Append(" FROM Jalretec_safe ");
			if (strWhere.Trim() != "")
			{
				strSql.Append(" where " + strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
	}
}
