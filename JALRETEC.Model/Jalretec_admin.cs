/*
 * Holds one admin record as a mutable bag of values. Every property reads and writes its own
 * private field with no checks, conversion or side effects, so callers may set values in any order
 * and nothing keeps the values in step with each other.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_admin 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_admin
    {
        private Int32 _id;
        private string _username;
        private string _pwd;
        private string _qq;
        private string _phone;
        private string _safe;
        /// <summary>
        /// Nullable counters start as null, not zero, on a new instance, so code that adds to them
        /// must handle the null case first; _isdelete behaves the same way.
        /// </summary>
        private Nullable<Int32> _addcount;
        private Nullable<Int32> _logincount;
        private string _lastip;
        /// <summary>
        /// Times are stored as strings with no parsing, so any text or null is accepted, and
        /// comparing two of them compares text, not time.
        /// </summary>
        private string _lasttime;
        private string _addtime;
        private Nullable<Int32> _isdelete;
        private string _newsSale;

        /// <summary>
        /// Leaves every field at its default: ID is 0, and the strings and nullable counts are
        /// null.
        /// </summary>
        public Jalretec_admin()
        {

        }
        /// <summary>
        /// The class is marked Serializable, so its private field names are part of any serialized
        /// copy, and renaming a field breaks reading data written earlier.
        /// </summary>
        public string NewsSale
        {
            get { return _newsSale; }
            set { _newsSale = value; }
        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string userName
        {
            get { return _username; }
            set { _username = value; }
        }
        public string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }
        public string QQ
        {
            get { return _qq; }
            set { _qq = value; }
        }
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        public string safe
        {
            get { return _safe; }
            set { _safe = value; }
        }
        public Nullable<Int32> Addcount
        {
            get { return _addcount; }
            set { _addcount = value; }
        }
        public Nullable<Int32> Logincount
        {
            get { return _logincount; }
            set { _logincount = value; }
        }
        public string Lastip
        {
            get { return _lastip; }
            set { _lastip = value; }
        }
        public string Lasttime
        {
            get { return _lasttime; }
            set { _lasttime = value; }
        }
        public string addtime
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        public Nullable<Int32> Isdelete
        {
            get { return _isdelete; }
            set { _isdelete = value; }
        }
    }
}
