/*
 * Creates or edits one key record holding a keyName and a url. On first load, with the aid cookie
 * present and an id query value, the text boxes are filled from the stored record. With an id,
 * Submit_Click loads that record, copies both fields in, calls Update and reloads the parent
 * window. Without an id, it calls Add on a new model and reloads this page with an alert.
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
    public partial class admin_key : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {

                // The cookie test runs only on first load, so postbacks go straight to the
                // handlers.
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                    return;
                }
                else
                {
                    if (Request.QueryString["id"] != null)
                    {
                        // A non-numeric id makes int.Parse throw before any lookup.
                        int id = int.Parse(Request.QueryString["id"]);
                        JALRETEC.Model.Jalretec_key model = new JALRETEC.BLL.Jalretec_key().GetModel(id);
                        txturl.Text = model.url;
                        txtkeyname.Text = model.keyName;
                    }
                }

            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_key model = new JALRETEC.Model.Jalretec_key();

            if (Request.QueryString["id"] != null)
            {
                // Starting from the stored record gives Update that record's id. Without an id, a
                // blank model goes to Add.
                model = new JALRETEC.BLL.Jalretec_key().GetModel(int.Parse(Request.QueryString["id"]));
            }
            model.keyName = txtkeyname.Text;
            model.url = txturl.Text;

            // The id test is repeated after copying the fields, so that both the save call and the
            // reply follow the same choice.
            if (Request.QueryString["id"] != null)
            {
                new JALRETEC.BLL.Jalretec_key().Update(model);
                Response.Write("<script>alert('修改成功！');parent.location.reload();</script>");
            }
            else
            {
                new JALRETEC.BLL.Jalretec_key().Add(model);
                Response.Write("<script>alert('操作成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
        }
    }
}
