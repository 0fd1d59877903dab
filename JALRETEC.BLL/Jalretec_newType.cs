/*
 * Wraps DAL.Jalretec_newType for news categories, forwarding add, update, single-row and list
 * queries. It has no delete method, and GetModelList is its only method that transforms data.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_newtype 的业务逻辑
    /// </summary>
    public class Jalretec_newType
    {
        private readonly JALRETEC.DAL.Jalretec_newType dal = new JALRETEC.DAL.Jalretec_newType();

        public bool Add(JALRETEC.Model.Jalretec_newType model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_newType model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_newType GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// Issues one GetList query and converts each row of its first table with DataRowToModel,
        /// keeping the DataSet's row order. No matching rows gives an empty list rather than null.
        /// </summary>
        public List<JALRETEC.Model.Jalretec_newType> GetModelList(string strWhere)
        {
            List<JALRETEC.Model.Jalretec_newType> list = new List<JALRETEC.Model.Jalretec_newType>();
            foreach (DataRow row in dal.GetList(strWhere).Tables[0].Rows)
            {
                list.Add(dal.DataRowToModel(row));
            }
            return list;
        }
    }
}
