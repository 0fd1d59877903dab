/*
 * Reads and updates system-configuration rows and keeps a process-wide HttpRuntime cache entry per
 * ID in step. GetModelByCache fills the cache, and Update evicts it, so the next cached read
 * reloads from the database.
 */
using System;
using System.Web;

namespace JALRETEC.BLL
{
    /// <summary>
    /// 表：jalretec_sysconfig 的业务逻辑
    /// </summary>
    public class Jalretec_sysconfig
    {
        private readonly JALRETEC.DAL.Jalretec_sysconfig dal = new JALRETEC.DAL.Jalretec_sysconfig();

        public bool Update(JALRETEC.Model.Jalretec_sysconfig model)
        {
            bool ok = dal.Update(model);
            // Evicts the entry, for example "Jalretec_sysconfigModel-1", even when the DAL update
            // reports false, so a later cached read always refetches.
            HttpRuntime.Cache.Remove("Jalretec_sysconfigModel-" + model.ID);
            return ok;
        }

        public JALRETEC.Model.Jalretec_sysconfig GetModel(int ID)
        {
            return dal.GetModel(ID);
        }

        public JALRETEC.Model.Jalretec_sysconfig GetModelByCache(int ID)
        {
            string CacheKey = "Jalretec_sysconfigModel-" + ID;
            object objModel = HttpRuntime.Cache[CacheKey];
            if (objModel == null)
            {
                objModel = dal.GetModel(ID);
                // A missing row is not cached, so lookups for an absent ID hit the database on
                // every call. GetModel above always bypasses the cache.
                if (objModel != null)
                {
                    HttpRuntime.Cache.Insert(CacheKey, objModel);
                }
            }
            return (JALRETEC.Model.Jalretec_sysconfig)objModel;
        }
    }
}
