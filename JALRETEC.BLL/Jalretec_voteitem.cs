/*
 * Forwards vote-option calls to a DAL.Jalretec_voteitem instance held per BLL object. It exposes
 * deleteByTid for removing many items at once and GetList for raw DataSet queries.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_voteitem 的业务逻辑
    /// </summary>
    public class Jalretec_voteitem
    {
        private readonly JALRETEC.DAL.Jalretec_voteitem dal = new JALRETEC.DAL.Jalretec_voteitem();

        public void deleteByTid(int tid)
        {
            dal.deleteByTid(tid);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_voteitem model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_voteitem model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_voteitem GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        /// <summary>
        /// Returns the DAL's DataSet unchanged, so callers read rows from its tables themselves.
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
    }
}
