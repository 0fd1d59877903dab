/*
 * Carries one page row's ID, title, intro and content through plain get/set properties with no
 * checks. Null strings and the default ID of 0 pass through unchanged, and [Serializable] lets the
 * runtime's serializers copy the whole object.
 */
using System;

namespace JALRETEC.Model
{
    /// <summary>
    /// 表：jalretec_page 的实体 
    /// </summary>
    [Serializable]
    public class Jalretec_page
    {
        private Int32 _id;
        private string _title;
        private string _intro;
        private string _content;

        public Jalretec_page()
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
        public string Intro
        {
            get { return _intro; }
            set { _intro = value; }
        }
        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }
    }
}
