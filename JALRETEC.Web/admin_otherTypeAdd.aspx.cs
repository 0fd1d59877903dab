/*
 * Adds or edits a record in the ad type table, which serves two kinds of category chosen by the
 * type query value. The heading string is built from the mode and type values. Page_Load fills the
 * name box when an id is given. Submit_Click starts from the stored record or a new one, stores
 * the type value in Isdelete and the trimmed name, rejects an empty name, and then updates or
 * adds. The if query value decides whether success reloads the parent page or this page.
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
    public class admin_otherTypeAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txttypename;
        protected System.Web.UI.WebControls.Button Submit;

        /// <summary>
        /// Rebuilt on every request; a mode other than "1", or no mode, gives the edit wording, and
        /// a type other than "1" gives the second kind.
        /// </summary>
        public string str = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["mode"] == "1")
            {
                str = "添加";
            }
            else
            {
                str = "编辑";
            }
            if (Request.QueryString["type"] == "1")
            {
                str += "幻灯分类";
            }
            else
            {
                str += "链接分类";
            }
            if (!this.IsPostBack)
            {
                // The login check runs only on first load; postbacks to Submit_Click skip it.
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
                else
                {
                    if (Request.QueryString["id"] != null)
                    {
                        // int.Parse throws on a non-numeric id.
                        int id = int.Parse(Request.QueryString["id"]);
                        JALRETEC.Model.Jalretec_adtype model = new JALRETEC.BLL.Jalretec_adtype().GetModel(id);
                        txttypename.Text = model.typename;
                    }
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_adtype model = new JALRETEC.Model.Jalretec_adtype();
            if (Request.QueryString["id"] != null)
            {
                // With an id, the stored record is loaded so columns not set below keep their
                // values.
                model = new JALRETEC.BLL.Jalretec_adtype().GetModel(int.Parse(Request.QueryString["id"]));
            }
            // Isdelete carries the kind from the type query value, the same value the list page
            // filters on; a missing type makes int.Parse throw.
            model.Isdelete = int.Parse(Request.QueryString["type"]);
            model.typename = txttypename.Text.Trim();
            // The Trim above turns a name made only of spaces into an empty string, so it is
            // rejected here.
            if (model.typename == "")
            {
                Response.Write("<script>alert('分类名不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else
            {
                if (Request.QueryString["id"] != null)
                {
                    new JALRETEC.BLL.Jalretec_adtype().Update(model);
                }
                else
                {
                    new JALRETEC.BLL.Jalretec_adtype().Add(model);
                }
                // If the if parameter is present at all, success reloads the parent page;
                // otherwise this URL is reloaded.
                if (Request.QueryString["if"] != null)
                {
                    Response.Write("<script>alert('操作成功！');parent.location.reload();</script>");
                }
                else
                {
                    Response.Write("<script>alert('操作成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                }
            }
        }
    }
}
