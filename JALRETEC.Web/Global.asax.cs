/*
 * Checks every request once authentication has set User, and offers a static check that pages call
 * themselves. Both checks answer with a short script in place of the page and stop further
 * processing.
 */
using System;
using System.Web;

namespace JALRETEC.Web
{
    /// <summary>
    /// 后台页面：aid 只在与登录时发出的票据一致时有效，否则转到登录页，页面不再执行
    /// </summary>
    public class Global : HttpApplication
    {
        protected void Application_PostAuthenticateRequest(object sender, EventArgs e)
        {
            HttpCookie aid = Request.Cookies["aid"];
            // The prefix test ignores case, so /ADMIN_x.aspx is guarded too. The login page is
            // exempt so the redirect cannot loop, and the cookie must equal the authenticated name
            // exactly.
            if (Request.Path.StartsWith("/admin_", StringComparison.OrdinalIgnoreCase) && !Request.Path.Equals("/admin_login.aspx", StringComparison.OrdinalIgnoreCase)
                && (aid == null || !Request.IsAuthenticated || User.Identity.Name != aid.Value))
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                // CompleteRequest skips straight to the end of the pipeline. The script targets
                // window.parent, so a guarded page shown in a frame moves the whole window to
                // login.
                CompleteRequest();
            }
        }

        /// <summary>
        /// 带 id 修改其他管理员需要“管理员列表”权限(113)，没有时提示并结束请求
        /// </summary>
        public static void CheckAdminRight(HttpContext context)
        {
            if (context.Request.QueryString["id"] == null)
            {
                return;
            }
            JALRETEC.Model.Jalretec_admin admin = new JALRETEC.BLL.Jalretec_admin().GetModel(int.Parse(context.Request.Cookies["aid"].Value));
            // Wrapping the list in commas makes the match whole-item: "110,113" becomes
            // ",110,113," and matches, while "1130" does not. The value "all" passes without a
            // search.
            if (admin.safe != "all" && ("," + admin.safe + ",").IndexOf(",113,") == -1)
            {
                context.Response.Write("<script>alert('没有权限！');</script>");
                context.Response.End();
            }
        }
    }
}
