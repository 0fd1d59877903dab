/*
 * Holds one row of site settings as plain get/set properties with no validation. The text settings
 * stay null and the three Int32 settings (ID, isRewrite, waterposition) stay 0 until a caller
 * assigns them. Callers such as the pages' getConfig fill one instance, and the pages read values
 * from it.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_sysconfig 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_sysconfig
    {
        private Int32 _id;
        private string _webname;
        private string _doname;
        private string _title;
        private string _keywords;
        private string _description;
        private string _intro;
        private string _downcopyright;
        /// <summary>
        /// Stored as an Int32 rather than a bool, so any integer can be kept here; this class gives
        /// no meaning to its values beyond the default of 0.
        /// </summary>
        private Int32 _isrewrite;
        private string _logo;
        private string _waterurl;
        private Int32 _waterposition;

        public Jalretec_sysconfig()
        {

        }
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Webname
        {
            get { return _webname; }
            set { _webname = value; }
        }
        public string Doname
        {
            get { return _doname; }
            set { _doname = value; }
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
        public string Intro
        {
            get { return _intro; }
            set { _intro = value; }
        }
        public string Downcopyright
        {
            get { return _downcopyright; }
            set { _downcopyright = value; }
        }
        /// <summary>
        /// Unlike most properties here this name starts in lower case; C# member names are
        /// case-sensitive, so code and bindings must use isRewrite exactly.
        /// </summary>
        public Int32 isRewrite
        {
            get { return _isrewrite; }
            set { _isrewrite = value; }
        }
        public string Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }
        public string Waterurl
        {
            get { return _waterurl; }
            set { _waterurl = value; }
        }
        /// <summary>
        /// Also lower-case, and an Int32 whose values this class does not check or limit.
        /// </summary>
        public Int32 waterposition
        {
            get { return _waterposition; }
            set { _waterposition = value; }
        }
    }
}
