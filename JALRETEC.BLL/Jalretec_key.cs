/*
 * Forwards keyword-record create, read, update and delete calls unchanged to a DAL.Jalretec_key
 * instance owned by each BLL object, so every rule lives in the DAL.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_key 的业务逻辑
    /// </summary>
    public class Jalretec_key
    {
        private readonly JALRETEC.DAL.Jalretec_key dal = new JALRETEC.DAL.Jalretec_key();

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_key model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_key model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_key GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
