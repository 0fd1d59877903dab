/*
 * Fills the header with the logged-in admin's name, the current server time and the admin's stored
 * login count, using the admin record found by the aid cookie.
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
    public class admin_top : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal lbCurUser;
        protected System.Web.UI.WebControls.Literal lbTopStr;

        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();

        protected void Page_Load(object sender, EventArgs e)
        {
                // Reads the cookie with no null check, so a request without aid throws here.
                int aid = int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
                // The time uses a 24-hour clock with seconds, taken from the server's local clock.
                this.lbCurUser.Text = admin.userName + "，欢迎回来！现在时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                   " 这是您第次" + admin.Logincount + "登陆本系统。";
        }


    }
}
