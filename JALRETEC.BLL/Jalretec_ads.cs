/*
 * Forwards each ad-record call one to one to a DAL.Jalretec_ads instance held per BLL object,
 * adding no logic of its own.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_ads 的业务逻辑
    /// </summary>
    public class Jalretec_ads
    {
        private readonly JALRETEC.DAL.Jalretec_ads dal = new JALRETEC.DAL.Jalretec_ads();

        /// <summary>
        /// Removes every ad whose adtype equals tid and returns nothing, so the caller gets no
        /// count of removed rows.
        /// </summary>
        public void deleteByTid(int tid)
        {
            dal.deleteByTid(tid);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_ads model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_ads model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_ads GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
