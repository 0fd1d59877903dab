/*
 * Passes admin-account operations straight through to one DAL.Jalretec_admin instance created with
 * each BLL object. No method here adds checks or changes the inputs or results it forwards.
 */
using System;
using System.Data;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_admin 的业务逻辑
    /// </summary>
    public class Jalretec_admin
    {
        private readonly JALRETEC.DAL.Jalretec_admin dal = new JALRETEC.DAL.Jalretec_admin();

        public bool Exists(string userName)
        {
            return dal.Exists(userName);
        }

        /// <summary>
        /// Returns null when no row matches both userName and Pwd with isdelete=0, because the DAL
        /// query filters on all three.
        /// </summary>
        public JALRETEC.Model.Jalretec_admin Admin_Login(string userName, string Pwd)
        {
            return dal.Admin_Login(userName, Pwd);
        }

        public bool Add(JALRETEC.Model.Jalretec_admin model)
        {
            return dal.Add(model);
        }

        public bool Update(JALRETEC.Model.Jalretec_admin model)
        {
            return dal.Update(model);
        }

        public JALRETEC.Model.Jalretec_admin GetModel(int ID)
        {
            return dal.GetModel(ID);
        }
    }
}
