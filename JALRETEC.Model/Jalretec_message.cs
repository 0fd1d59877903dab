/*
 * Holds one message row, with its reply data in the same object. All properties pass values
 * straight to and from private fields, so nothing ties the reply fields to each other or to the
 * message.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_message 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_message
    {
        private Int32 _id;
        private string _username;
        private string _phone;
        private string _content;
        private string _addip;
        private string _addtime;
        /// <summary>
        /// Null on a new instance rather than 0, so a test against 0 or 1 must also handle null.
        /// </summary>
        private Nullable<Int32> _isread;
        private Nullable<Int32> _replyuser;
        private string _replycontent;
        /// <summary>
        /// Text like every other time field here; the class parses none of them, so whatever format
        /// is stored is returned unchanged.
        /// </summary>
        private string _replyaddtime;

        /// <summary>
        /// All fields start at their defaults: 0 for ID and null for everything else.
        /// </summary>
        public Jalretec_message()
        {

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
        public string Phone
        {
            get { return _phone; }
            set { _phone = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string addIp
        {
            get { return _addip; }
            set { _addip = value; }
        }
        public string Addtime
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        public Nullable<Int32> Isread
        {
            get { return _isread; }
            set { _isread = value; }
        }
        public Nullable<Int32> Replyuser
        {
            get { return _replyuser; }
            set { _replyuser = value; }
        }
        public string Replycontent
        {
            get { return _replycontent; }
            set { _replycontent = value; }
        }
        public string Replyaddtime
        {
            get { return _replyaddtime; }
            set { _replyaddtime = value; }
        }
    }
}
