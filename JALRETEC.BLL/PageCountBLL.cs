/*
 * Exposes a counting call and a paging call over a single static DAL.PageCount instance that every
 * caller shares.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 分页与计数：空条件为全部记录，页码从1开始，asc为false时倒序
    /// </summary>
    public class PageCountBLL
    {
        private static readonly JALRETEC.DAL.PageCount dal = new JALRETEC.DAL.PageCount();

        public static int getCount(string table, string strWhere)
        {
            return dal.getCount(table, strWhere);
        }

        /// <summary>
        /// pageIndex and pageSize arrive as strings and are parsed here. Non-numeric text throws
        /// FormatException, and null throws ArgumentNullException, before the DAL is reached.
        /// </summary>
        public static DataSet GetPageList(string fields, string table, string strWhere, string key, string orderField, bool asc, string pageIndex, string pageSize)
        {
            return dal.GetPageList(fields, table, strWhere, key, orderField, asc, int.Parse(pageIndex), int.Parse(pageSize));
        }
    }
}
