/*
 * Holds one tab row as plain properties; count and Ishot are nullable and read null on a new
 * instance, not 0.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_tab 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_tab
    {
        private Int32 _id;
        private string _tabname;
        private Nullable<Int32> _count;
        private Nullable<Int32> _ishot;

        public Jalretec_tab()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string tabName
        {
            get { return _tabname; }
            set { _tabname = value; }
        }
        /// <summary>
        /// The setter does no arithmetic, so any increment must read, add and write back, handling
        /// null first.
        /// </summary>
        public Nullable<Int32> count
        {
            get { return _count; }
            set { _count = value; }
        }
        public Nullable<Int32> Ishot
        {
            get { return _ishot; }
            set { _ishot = value; }
        }
    }
}
