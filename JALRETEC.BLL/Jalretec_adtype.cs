/*
 * Wraps DAL.Jalretec_adtype for ad categories, forwarding CRUD and list calls unchanged.
 * GetModelList is the one method that does work here: it turns the DAL's DataSet into typed
 * models.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_adtype 的业务逻辑
    /// </summary>
    public class Jalretec_adtype
    {
        private readonly JALRETEC.DAL.Jalretec_adtype dal = new JALRETEC.DAL.Jalretec_adtype();

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_adtype model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_adtype model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_adtype GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// Runs a single GetList query and maps each row of its first table through DataRowToModel.
        /// An empty result gives an empty list, never null, and a whitespace-only strWhere returns
        /// every category.
        /// </summary>
        public List<JALRETEC.Model.Jalretec_adtype> GetModelList(string strWhere)
        {
            List<JALRETEC.Model.Jalretec_adtype> list = new List<JALRETEC.Model.Jalretec_adtype>();
            foreach (DataRow row in dal.GetList(strWhere).Tables[0].Rows)
            {
                list.Add(dal.DataRowToModel(row));
            }
            return list;
        }
    }
}
