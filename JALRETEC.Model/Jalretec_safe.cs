/*
 * Holds one row of three values, an integer ID, a nullable integer fid and a string name, each
 * exposed through a pass-through property.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_safe 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_safe
    {
        private Int32 _id;
        /// <summary>
        /// Null until assigned; 0 is a distinct value.
        /// </summary>
        private Nullable<Int32> _fid;
        private string _name;

        public Jalretec_safe()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Nullable<Int32> fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }
}
