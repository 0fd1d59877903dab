/*
 * Forwards vote calls to a DAL.Jalretec_vote instance created per BLL object, including GetMaxId
 * and setCount, adding no rules of its own and returning the DAL's results as they are.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_vote 的业务逻辑
    /// </summary>
    public class Jalretec_vote
    {
        private readonly JALRETEC.DAL.Jalretec_vote dal = new JALRETEC.DAL.Jalretec_vote();

        public int GetMaxId()
        {
            return dal.GetMaxId();
        }

        /// <summary>
        /// Returns nothing, so the caller has no confirmation that the vote count changed.
        /// </summary>
        public void setCount(int voteid)
        {
            dal.setCount(voteid);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_vote model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_vote model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_vote GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
