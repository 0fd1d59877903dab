/*
 * Pairs a key name with a text value and an integer ID; each property simply stores and returns
 * its field.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_key 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_key
    {
        private Int32 _id;
        private string _keyname;
        private string _url;

        /// <summary>
        /// ID starts at 0 and both strings start at null.
        /// </summary>
        public Jalretec_key()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string keyName
        {
            get { return _keyname; }
            set { _keyname = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
    }
}
