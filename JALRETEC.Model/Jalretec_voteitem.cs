/*
 * Holds one item row with an ID, a nullable Vid, a title and a nullable Count, all stored and
 * returned unchanged.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_voteitem 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_voteitem
    {
        private Int32 _id;
        private Nullable<Int32> _vid;
        private string _title;
        /// <summary>
        /// Starts null, and C# lifted arithmetic turns null plus 1 into null, so adding to it
        /// without a null check leaves it null.
        /// </summary>
        private Nullable<Int32> _count;

        public Jalretec_voteitem()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Nullable<Int32> Vid
        {
            get { return _vid; }
            set { _vid = value; }
        }
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        public Nullable<Int32> Count
        {
            get { return _count; }
            set { _count = value; }
        }
    }
}
