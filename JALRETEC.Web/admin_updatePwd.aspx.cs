/*
 * Changes an admin password in one of two ways. If the query has an id, that admin's password is
 * set directly. Otherwise the logged-in admin's password is changed after the old password is
 * checked. Page_Load calls Global.CheckAdminRight on every request and, on first load, shows the
 * table that matches the path. Submit_Click stores getMD5 of the trimmed new password and then
 * reloads either this page or the parent page.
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
    public class admin_updatePwd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlTable t1;
        protected System.Web.UI.WebControls.TextBox txtpwd1;
        protected System.Web.UI.WebControls.TextBox txtpwd2;
        protected System.Web.UI.WebControls.TextBox txtpwd3;
        protected System.Web.UI.HtmlControls.HtmlTable td2;
        protected System.Web.UI.WebControls.TextBox txtpwd4;
        protected System.Web.UI.WebControls.TextBox txtpwd5;
        protected System.Web.UI.WebControls.Button Submit;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every request, postbacks included, before the first-load cookie check.
            Global.CheckAdminRight(Context);
            if (!this.IsPostBack)
            {
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
                else
                {
                    if (Request.QueryString["id"] != null)
                    {
                        // With an id, the td2 table (txtpwd4 and txtpwd5) is shown and t1 is
                        // hidden; without one, the reverse.
                        this.td2.Attributes.Add("style", "display:block");
                        this.t1.Attributes.Add("style", "display:none");
                    }
                    else
                    {
                        this.t1.Attributes.Add("style", "display:block");
                        this.td2.Attributes.Add("style", "display:none");
                    }
                }
            }
        }


        protected void Submit_Click(object sender, EventArgs e)
        {
            if (Request.QueryString["id"] != null)
            {
                // On this path the new password comes from txtpwd4 alone, and no old password is
                // asked for.
                int id = int.Parse(Request.QueryString["id"]);
                JALRETEC.Model.Jalretec_admin admin = new JALRETEC.BLL.Jalretec_admin().GetModel(id);
                admin.Pwd = RZJ_Util.Util.getMD5(this.txtpwd4.Text.Trim());
                new JALRETEC.BLL.Jalretec_admin().Update(admin);
            }
            else
            {
                // Reads the aid cookie without a null check, so a postback without it throws here.
                int id = int.Parse(Request.Cookies["aid"].Value);
                JALRETEC.Model.Jalretec_admin admin = new JALRETEC.BLL.Jalretec_admin().GetModel(id);
                // Compares the stored hash with the hash of the trimmed old-password input; a
                // mismatch alerts and returns before any update.
                if (admin.Pwd != RZJ_Util.Util.getMD5(this.txtpwd1.Text.Trim()))
                {
                    Response.Write("<script>alert('原始密码不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                    return;
                }
                else
                {
                    // The new password is taken from txtpwd2 and trimmed before hashing, so
                    // surrounding spaces are not part of it.
                    admin.Pwd = RZJ_Util.Util.getMD5(this.txtpwd2.Text.Trim());
                    new JALRETEC.BLL.Jalretec_admin().Update(admin);
                }
            }
            // Tested again to choose the response: without an id this URL reloads, and with one
            // the parent page reloads.
            if (Request.QueryString["id"] == null)
            {
                Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "';</script>");
            }
            else
            {
                Response.Write("<script>alert('操作完成！');parent.location.reload();</script>");
            }
        }
    }
}
