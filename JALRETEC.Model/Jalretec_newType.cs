/*
 * Carries the values of a single row as plain properties that only read and write their backing
 * fields, with no checks. [Serializable] lets the runtime serialize whole instances.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_newType 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_newType
    {
        private Int32 _id;
        private Int32 _fid;
        private string _typename;
        private string _title;
        private string _keywords;
        private string _description;
        /// <summary>
        /// This is the only nullable field, so an unset value stays null instead of defaulting to 0
        /// like ID and Fid.
        /// </summary>
        private Nullable<Int32> _isdelete;

        public Jalretec_newType()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 Fid
        {
            get { return _fid; }
            set { _fid = value; }
        }
        public string typename
        {
            get { return _typename; }
            set { _typename = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string Keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public Nullable<Int32> Isdelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
    }
}
