/*
 * Forwards single-page-content create, read, update and delete calls unchanged to a
 * DAL.Jalretec_page instance owned by each BLL object, so every rule lives in the DAL.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_page 的业务逻辑
    /// </summary>
    public class Jalretec_page
    {
        private readonly JALRETEC.DAL.Jalretec_page dal = new JALRETEC.DAL.Jalretec_page();

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_page model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_page model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_page GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
