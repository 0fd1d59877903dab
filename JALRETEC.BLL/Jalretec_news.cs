/*
 * Forwards news-record calls one to one to a DAL.Jalretec_news instance held per BLL object, with
 * no added logic.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_news 的业务逻辑
    /// </summary>
    public class Jalretec_news
    {
        private readonly JALRETEC.DAL.Jalretec_news dal = new JALRETEC.DAL.Jalretec_news();

        /// <summary>
        /// Bulk delete keyed by tid with no return value, so the caller cannot tell how many news
        /// rows were affected.
        /// </summary>
        public void deleteByTid(int tid)
        {
            dal.deleteByTid(tid);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_news model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_news model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_news GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
