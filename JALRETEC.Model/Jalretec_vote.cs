/*
 * Holds one vote row as pass-through properties. No setter checks ranges, so the class itself does
 * not stop Count from exceeding Max or Endtime from preceding Addtime.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_vote 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_vote
    {
        private Int32 _id;
        private string _title;
        /// <summary>
        /// Type, Max and Count are nullable and start as null, so comparisons such as Count against
        /// Max must handle a missing value.
        /// </summary>
        private Nullable<Int32> _type;
        private Nullable<Int32> _max;
        /// <summary>
        /// Times are strings and are never parsed here.
        /// </summary>
        private string _endtime;
        private Nullable<Int32> _count;
        private string _addtime;

        public Jalretec_vote()
        {

        }
        public string Addtime
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        public Nullable<Int32> Type
        {
            get { return _type; }
            set { _type = value; }
        }
        public Nullable<Int32> Max
        {
            get { return _max; }
            set { _max = value; }
        }
        public string Endtime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }
        public Nullable<Int32> Count
        {
            get { return _count; }
            set { _count = value; }
        }
    }
}
