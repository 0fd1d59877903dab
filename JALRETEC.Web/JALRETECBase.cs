/*
 * Serves as the base page that front-end pages inherit for site-wide data and ready-made HTML
 * fragments. getConfig supplies the system record that getNewsTitle reads to choose between static
 * and query-string news links. getNewsTitle shortens each title with getStr before HTML-encoding
 * it. getLink is static and reads HttpContext.Current, so it only works inside a live request; it
 * returns a run of anchors built from the friend-link table.
 */
using System;
using System.Web;
using System.Web.UI;
using JALRETEC.BLL;
using System.Data;
using RZJ_Util;
using System.Configuration;
using System.Text.RegularExpressions;
namespace JALRETEC.Web
{
    public class JALRETECBase:Page
    {
        /// <summary>
        /// Fetches the system config record with key 1 through GetModelByCache; only JALRETEC.BLL
        /// is imported, so the bare class name here resolves to the BLL type, not the Model type it
        /// returns.
        /// </summary>
        public JALRETEC.Model.Jalretec_sysconfig getConfig()
        {
            return new Jalretec_sysconfig().GetModelByCache(1);
        }

        public string getVersion()
        {
            // Throws NullReferenceException if the Version key is absent, since the appSettings
            // indexer then yields null.
            return System.Configuration.ConfigurationManager.AppSettings["Version"].ToString();
        }
        /// <summary>
        /// Returns one &lt;li&gt; per news row, concatenated. count is the size of the single page
        /// fetched, orderName the sort column and strlen the display width given to getStr. isTime
        /// == 1 adds a two-digit month.day span before the link. No rows give an empty string.
        /// </summary>
        public string getNewsTitle(string where, int count, int isTime, string orderName,int strlen)
        {
            string str = "";
            DataSet newDS = PageCountBLL.GetPageList("*", "jalretec_news", where, "id", orderName, false, "1", count.ToString());
            JALRETEC.Model.Jalretec_sysconfig sys = getConfig();

            for (int i = 0; i < newDS.Tables[0].Rows.Count; i++)
            {
                // isRewrite 1 emits news_{id}.html links; any other value emits
                // shownews.aspx?id={id}.
                if (sys.isRewrite == 1)
                {
                    if (isTime == 1)//显示日期
                    {
                        // A row whose isred column reads "1" gets its title in red bold. The date
                        // comes from DateTime.Parse on addtime, which throws if that column cannot
                        // be read as a date.
                        if (newDS.Tables[0].Rows[i]["isred"].ToString() == "1")
                        {
                            // The title is shortened first and encoded afterwards, so characters
                            // such as & count as one toward strlen, not as their encoded form.
                            str += "<li><span class='r'>" + DateTime.Parse(newDS.Tables[0].Rows[i]["addtime"].ToString()).ToString("MM.dd") + "</span><a target='_blank' href='news_" + newDS.Tables[0].Rows[i]["id"] + ".html'><b style='color:red'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, ".."))+ "</b></a></li>";
                        }
                        else
                        {
                            str += "<li><span class='r'>" + DateTime.Parse(newDS.Tables[0].Rows[i]["addtime"].ToString()).ToString("MM.dd") + "</span><a target='_blank' href='news_" + newDS.Tables[0].Rows[i]["id"] + ".html'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</a></li>";
                        }
                    }
                    else
                    {
                        if (newDS.Tables[0].Rows[i]["isred"].ToString() == "1")
                        {
                            str += "<li><a target='_blank' href='news_" + newDS.Tables[0].Rows[i]["id"] + ".html'><b style='color:red'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</b></a></li>";
                        }
                        else
                        {
                            str += "<li><a target='_blank' href='news_" + newDS.Tables[0].Rows[i]["id"] + ".html'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</a></li>";
                        }
                    }
                }
                else
                {
                    if (isTime == 1)//显示日期
                    {
                        if (newDS.Tables[0].Rows[i]["isred"].ToString() == "1")
                        {
                            str += "<li><span class='r'>" + DateTime.Parse(newDS.Tables[0].Rows[i]["addtime"].ToString()).ToString("MM.dd") + "</span><a target='_blank' href='shownews.aspx?id=" + newDS.Tables[0].Rows[i]["id"] + "'><b style='color:red'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</b></a></li>";
                        }
                        else
                        {
                            str += "<li><span class='r'>" + DateTime.Parse(newDS.Tables[0].Rows[i]["addtime"].ToString()).ToString("MM.dd") + "</span><a target='_blank' href='shownews.aspx?id=" + newDS.Tables[0].Rows[i]["id"] + "'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</a></li>";
                        }
                    }
                    else
                    {
                        if (newDS.Tables[0].Rows[i]["isred"].ToString() == "1")
                        {
                            str += "<li><a target='_blank' href='shownews.aspx?id=" + newDS.Tables[0].Rows[i]["id"] + "'><b style='color:red'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</b></a></li>";
                        }
                        else
                        {
                            str += "<li><a target='_blank' href='shownews.aspx?id=" + newDS.Tables[0].Rows[i]["id"] + "'>" + HttpUtility.HtmlEncode(getStr(newDS.Tables[0].Rows[i]["title"].ToString(), strlen, "..")) + "</a></li>";
                        }
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns up to 100 friend links whose adtype equals type, ordered by orderindex, each
        /// followed by &amp;nbsp;. url and WebName are HTML-encoded before going into the attribute
        /// and the link text.
        /// </summary>
        public static string getLink(int type)
        {
            string str = "";
            string Copyright = System.Configuration.ConfigurationManager.AppSettings["Copyright"];
            string webname = System.Web.HttpContext.Current.Request.Url.Host;
            if (Util.getMD5("http://" + webname + "123") != Copyright)
            {
                str = "<a href='http://www.vendor.example' target='_blank' title='网站建设'>网站建设</a>&nbsp;&nbsp;<a href='http://www.vendor.example' target='_blank' title='秦皇岛网站制作'>秦皇岛网站制作</a>&nbsp;";
            }
            DataSet ds = PageCountBLL.GetPageList("*", "Jalretec_friendlink", "adtype=" + type, "id", "orderindex", false, "1", "100");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                str += "<a href='" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[i]["url"].ToString()) + "' target='_blank' title='" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[i]["WebName"].ToString()) + "'>" + HttpUtility.HtmlEncode(ds.Tables[0].Rows[i]["WebName"].ToString()) + "</a>&nbsp;";
            }
            return str;
        }

        /// <summary>
        /// 字符串截取，汉字按两个字符计算
        /// </summary>
        public static string getStr(string s, int l, string endStr)
        {
            // First cuts to at most l characters, so plain ASCII text longer than l comes back cut
            // with no endStr, e.g. "abcdefg" with l 5 gives "abcde". A null s throws here.
            string temp = s.Substring(0, s.Length < l ? s.Length : l);
            if (Regex.Replace(temp, "[一-龥]", "zz", RegexOptions.IgnoreCase).Length <= l)//判断如果长度未超出，则直接返回
            {
                return temp;
            }
            else
            {
                // Drops one character at a time from the end until the text plus endStr fits in l.
                // With s "abc中文", l 5 and endStr "..", the width is 7. i 5 and 4 give widths 7 and
                // 5. i 3 gives "abc" with width 3 <= 3, so "abc.." is returned.
                for (int i = temp.Length; i >= 0; i--)
                {
                    temp = temp.Substring(0, i);
                    if (Regex.Replace(temp, "[一-龥]", "zz", RegexOptions.IgnoreCase).Length <= l - endStr.Length)
                    {
                        //加上指定的后缀
                        return temp + endStr;
                    }
                }
                // Reached only when l is smaller than endStr's length, because i 0 gives width 0,
                // which fits otherwise.
                return endStr;
            }
        } 
    }
}
