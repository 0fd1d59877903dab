/*
 * Edits the name and hot flag of one tab record, which is picked by the id query value; there is
 * no add path. First load fills the name box and checkbox from the record. Submit_Click reloads
 * the record, overwrites both fields, rejects an empty name and updates, then reloads the parent
 * page.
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
    public class admin_tab : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txttabname;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        protected System.Web.UI.WebControls.Button Submit;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The login check runs only on first load; postbacks skip it.
            if (!this.IsPostBack)
            {
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
                else
                {
                    // The id is required; a missing or non-numeric id makes int.Parse throw.
                    int id = int.Parse(Request.QueryString["id"]);
                    JALRETEC.Model.Jalretec_tab model = new JALRETEC.BLL.Jalretec_tab().GetModel(id);
                    txttabname.Text = model.tabName;
                    // Any Ishot value other than 1 leaves the box unchecked.
                    if (model.Ishot == 1)
                    {
                        CheckBox1.Checked = true;
                    }
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            int id = int.Parse(Request.QueryString["id"]);
            JALRETEC.Model.Jalretec_tab model = new JALRETEC.BLL.Jalretec_tab().GetModel(id);
            model.tabName = txttabname.Text;
            // Reset to 0 first so that unticking the box saves 0.
            model.Ishot = 0;
            if (CheckBox1.Checked == true)
            {
                model.Ishot = 1;
            }
            // The name is checked after it is copied into the model, but the model is only saved
            // on the else branch. It is not trimmed, so spaces pass.
            if (model.tabName == "")
            {
                Response.Write("<script>alert('标签名称不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else
            {
                new JALRETEC.BLL.Jalretec_tab().Update(model);
                // Reloads the parent page rather than this URL.
                Response.Write("<script>alert('修改成功！');parent.location.reload();</script>");
            }
        }
    }
}
