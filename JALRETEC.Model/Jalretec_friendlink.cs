/*
 * Holds one link row as plain get/set properties over private fields. Nothing is computed or
 * checked, and the order in which the properties are declared has no effect on behaviour.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_friendlink 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_friendlink
    {
        private Int32 _id;
        private string _webname;
        private string _url;
        private string _qq;
        /// <summary>
        /// Held as text, with no date format enforced.
        /// </summary>
        private string _addtime;
        private string _intro;
        /// <summary>
        /// Unlike the nullable integers in the other entity classes, these two are plain Int32, so
        /// an unset value reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        private Int32 _adtype;
        private Int32 _orderIndex;

        public Jalretec_friendlink()
        {

        }
        public Int32 OrderIndex
        {
            get { return _orderIndex; }
            set { _orderIndex = value; }
        }
        public Int32 Adtype
        {
            get { return _adtype; }
            set { _adtype = value; }
        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string WebName
        {
            get { return _webname; }
            set { _webname = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        public string QQ
        {
            get { return _qq; }
            set { _qq = value; }
        }
        public string Addtime
        {
            get { return _addtime; }
            set { _addtime = value; }
        }
        public string Intro
        {
            get { return _intro; }
            set { _intro = value; }
        }
    }
}
