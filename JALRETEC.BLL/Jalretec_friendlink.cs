/*
 * Forwards friend-link calls one to one to a DAL.Jalretec_friendlink instance created per BLL
 * object, with no added validation.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_friendlink 的业务逻辑
    /// </summary>
    public class Jalretec_friendlink
    {
        private readonly JALRETEC.DAL.Jalretec_friendlink dal = new JALRETEC.DAL.Jalretec_friendlink();

        /// <summary>
        /// Returns nothing, so whatever the DAL delete reports is not passed back to the caller.
        /// </summary>
        public void deleteByTid(int tid)
        {
            dal.deleteByTid(tid);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_friendlink model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_friendlink model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_friendlink GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
