/*
 * Signs the admin out. It overwrites the aid cookie with an empty value that expired a day ago, so
 * the browser drops it. It then calls FormsAuthentication.SignOut and redirects to
 * admin_login.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace JALRETEC.Web
{
    public partial class admin_exit : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            HttpCookie cookie = new HttpCookie("aid", "");
            cookie.Expires = DateTime.Now.AddDays(-1);//将已经过期时间设置为现在减去1天来实现立即删除cookie。 
            Response.Cookies.Add(cookie); //把修改后的cookie保存到客户端 
            FormsAuthentication.SignOut();
            Response.Redirect("admin_login.aspx");
        }
    }
}
