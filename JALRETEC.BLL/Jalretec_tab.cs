/*
 * Forwards calls to a DAL.Jalretec_tab instance created per BLL object, including the field/value
 * existence check and setTAB, which takes a table name, without altering arguments or results.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_tab 的业务逻辑
    /// </summary>
    public class Jalretec_tab
    {
        private readonly JALRETEC.DAL.Jalretec_tab dal = new JALRETEC.DAL.Jalretec_tab();

        /// <summary>
        /// field and value reach the DAL as given, and this wrapper does no checking of which
        /// column is named.
        /// </summary>
        public bool isExist(string field, string value)
        {
            return dal.isExist(field, value);
        }

        public void setTAB(string tabName)
        {
            dal.setTAB(tabName);
        }

        public bool Delete(int ID)
        {
            return dal.Delete(ID);
        }

        public bool Add(JALRETEC.Model.Jalretec_tab model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_tab model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_tab GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
