/*
 * Holds one ad row as plain properties over private fields, with no validation. Because the class
 * is marked Serializable, its private field names are part of any serialized copy, so renaming
 * them breaks reading data written earlier.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_ads 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_ads
    {
        private Int32 _id;
        private string _title;
        private string _imgurl;
        private string _url;
        /// <summary>
        /// Null until set, unlike ID, which defaults to 0.
        /// </summary>
        private Nullable<Int32> _adtype;

        public Jalretec_ads()
        {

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
        public string imgurl
        {
            get { return _imgurl; }
            set { _imgurl = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        public Nullable<Int32> Adtype
        {
            get { return _adtype; }
            set { _adtype = value; }
        }
    }
}
