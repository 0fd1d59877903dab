/*
 * Edits the phone and QQ fields of an admin. That is the admin named by the id query value or,
 * when no id is given, the signed-in admin from the aid cookie. Global.CheckAdminRight runs first
 * on every request. Page_Load fills the two text boxes on first load. Submit_Click resolves the id
 * the same way and writes both fields back through Update. With no id it reloads this page; with
 * an id it reloads the parent window.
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
    public partial class admin_editAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // CheckAdminRight is called before the cookie test on every request, postbacks
            // included.
            Global.CheckAdminRight(Context);
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                if (!this.Page.IsPostBack)
                {
                    int id = 0;
                    // With no id, the cookie's aid selects the record, so opening the page plainly
                    // edits the signed-in admin's own details.
                    if (Request.QueryString["id"] == null)
                    {
                        id = int.Parse(Request.Cookies["aid"].Value);
                    }
                    else
                    {
                        id = int.Parse(Request.QueryString["id"]);
                    }

                    JALRETEC.Model.Jalretec_admin admin = new JALRETEC.BLL.Jalretec_admin().GetModel(id);

                    txtphone.Text = admin.Phone;
                    txtqq.Text = admin.QQ;
                }
            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            int id = 0;
            // The id is resolved exactly as in Page_Load, so the save targets the record whose
            // values were shown.
            if (Request.QueryString["id"] == null)
            {
                id = int.Parse(Request.Cookies["aid"].Value);
            }
            else
            {
                id = int.Parse(Request.QueryString["id"]);
            }

            JALRETEC.Model.Jalretec_admin admin = new JALRETEC.BLL.Jalretec_admin().GetModel(id);

            admin.Phone = txtphone.Text;
            admin.QQ = txtqq.Text;
            new JALRETEC.BLL.Jalretec_admin().Update(admin);

            // The reply depends on the same id test. Without an id this page reloads itself; with
            // an id the parent window's page is reloaded instead.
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
