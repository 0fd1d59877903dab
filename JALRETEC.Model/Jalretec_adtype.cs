/*
 * Holds one ad-type row as an ID, a name and a nullable flag, with each property passing straight
 * through to its field.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_adtype 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_adtype
    {
        private Int32 _id;
        private string _typename;
        /// <summary>
        /// Holds no value until assigned, and null is distinct from 0.
        /// </summary>
        private Nullable<Int32> _isdelete;

        public Jalretec_adtype()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string typename
        {
            get { return _typename; }
            set { _typename = value; }
        }
        public Nullable<Int32> Isdelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
    }
}
