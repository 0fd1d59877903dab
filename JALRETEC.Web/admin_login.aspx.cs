using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JALRETEC.Model;
using JALRETEC.BLL;
using RZJ_Util;
using System.Data.SqlClient;

namespace JALRETEC.Web
{
    /// <summary>
    /// Admin login handler; failed attempts are counted in the server cache per remote address and
    /// user name.
    /// </summary>
    public class admin_login : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm loginForm;
        protected System.Web.UI.HtmlControls.HtmlGenericControl logMsg;
        protected System.Web.UI.HtmlControls.HtmlGenericControl copyright;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                #region 限制登录
                string errkey = "errcount" + Request.ServerVariables["REMOTE_ADDR"] + "|" + (Request.Form["txtname"] ?? "").Trim();//输错次数按来源地址和用户名记在服务器上
                if (Cache[errkey] != null)
                {
                    int errcount = (int)Cache[errkey];
                    // Equality is enough: once the count is 5, this branch redirects before any
                    // further increment. The entry then stays at 5 until it expires.
                    if (errcount == 5)
                    {
                        Response.Redirect("admin_login.aspx?errstr=您已经连续输错五次，请明天再来");
                        return;
                    }
                }
                #endregion
                // Unlike the cache key above, there is no ?? here, so a post without txtname
                // throws on Trim.
                string username = Request.Form["txtname"].Trim();
                if (username == "")
                {
                    Response.Redirect("admin_login.aspx?errstr=用户名不能为空");
                    return;
                }
                string pwd = Request.Form["txtpwd"].Trim();
                if (pwd == "")
                {
                    Response.Redirect("admin_login.aspx?errstr=密码不能为空");
                    return;
                }
                // The trimmed input is hashed with MD5 before lookup, so leading and trailing
                // spaces never form part of a password.
                pwd = Util.getMD5(pwd);
                Model.Jalretec_admin adminModel = new BLL.Jalretec_admin().Admin_Login(username, pwd);
                if (adminModel == null)
                {
                    int errcount = 1;
                    if (Cache[errkey] != null)
                    {
                        errcount = (int)Cache[errkey];
                        errcount = errcount + 1;
                    }
                    // Each failure re-inserts the entry with an absolute expiry one day ahead, so
                    // a lockout lasts a day from the latest failure.
                    Cache.Insert(errkey, errcount, null, DateTime.Now.AddDays(1), System.Web.Caching.Cache.NoSlidingExpiration);
                    Response.Redirect("admin_login.aspx?errstr=用户名或密码错误,已经输错" + errcount + "次");
                }
                else
                {
                    adminModel.Logincount++;
                    adminModel.Lastip = Request.ServerVariables["REMOTE_ADDR"];
                    adminModel.Lasttime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    new BLL.Jalretec_admin().Update(adminModel);
                    // The aid cookie carries the admin ID that the other admin pages parse. The
                    // forms-auth cookie gets the same value and is persistent.
                    HttpCookie cookie = new HttpCookie("aid", adminModel.ID.ToString());
                    cookie.Expires = DateTime.Now.AddDays(1);
                    Response.Cookies.Add(cookie);
                    System.Web.Security.FormsAuthentication.SetAuthCookie(cookie.Value, true);
                    Response.Redirect("admin_manager.aspx");
                }
            }
            else
            {
                if (Request.QueryString["errstr"] != null)
                {
                    string errstr = Request.QueryString["errstr"];
                    // errstr comes from the query string, so it is HTML-encoded before going into
                    // InnerHtml.
                    logMsg.InnerHtml = "<b style='color:red'>" + Server.HtmlEncode(errstr) + "！</b>";
                }
            }
        }
    }
}
