/*
 * Carries one article's fields as plain properties with no checks, filled and read column by
 * column by the DAL Jalretec_news class. Dates are kept as strings. The integer fields default to
 * 0, which is also what they keep when DataRowToModel finds their column empty.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_news 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_news
    {
        private Int32 _id;
        private string _title;
        /// <summary>
        /// This is the value that the DAL's deleteByTid matches when it removes articles in bulk.
        /// </summary>
        private Int32 _ntype;
        /// <summary>
        /// Text rather than a date, and passed to the database as VarChar, so no date format is
        /// enforced here.
        /// </summary>
        private string _addtime;
        private Int32 _adduser;
        private string _author;
        private Int32 _clickcount;
        /// <summary>
        /// The only text field the DAL sends with size 0 instead of 255, so long bodies are not
        /// held to that length.
        /// </summary>
        private string _content;
        private string _intro;
        private Int32 _ishot;
        private Int32 _isred;
        private string _source;
        private string _tab;
        private string _titleimg;

        public Jalretec_news()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public Int32 Ntype
        {
            get { return _ntype; }
            set { _ntype = value; }
        }
        public string Addtime
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        public Int32 Adduser
        {
            get { return _adduser; }
            set { _adduser = value; }
        }
        public string author
        {
            get { return _author; }
            set { _author = value; }
        }
        public Int32 Clickcount
        {
            get { return _clickcount; }
            set { _clickcount = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string Intro
        {
            get { return _intro; }
            set { _intro = value; }
        }
        public Int32 Ishot
        {
            get { return _ishot; }
            set { _ishot = value; }
        }
        public Int32 Isred
        {
            get { return _isred; }
            set { _isred = value; }
        }
        public string source
        {
            get { return _source; }
            set { _source = value; }
        }
        public string Tab
        {
            get { return _tab; }
            set { _tab = value; }
        }
        public string Titleimg
        {
            get { return _titleimg; }
            set { _titleimg = value; }
        }
    }
}
