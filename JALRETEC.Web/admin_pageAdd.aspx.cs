/*
 * Adds or edits a single-page record made of a title, an intro and a content body. On first load
 * with the aid cookie, the three boxes are filled from the stored record when an id is given.
 * Submit_Click starts from the stored record when there is an id, so other columns keep their
 * values, and overwrites the three fields. It then updates or adds and reloads the same URL. No
 * field is checked for being empty.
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
    public class admin_pageAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtTitle;
        protected System.Web.UI.WebControls.TextBox txtintro;
        protected System.Web.UI.WebControls.TextBox txtcontent;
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
                    if (Request.QueryString["id"] != null)
                    {
                        // int.Parse throws on a non-numeric id.
                        int id = int.Parse(Request.QueryString["id"]);
                        JALRETEC.Model.Jalretec_page model = new JALRETEC.BLL.Jalretec_page().GetModel(id);
                        txtcontent.Text = model.Content;
                        txtintro.Text = model.Intro;
                        txtTitle.Text = model.Title;
                    }
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_page model = new JALRETEC.Model.Jalretec_page();
            if (Request.QueryString["id"] != null)
            {
                model = new JALRETEC.BLL.Jalretec_page().GetModel(int.Parse(Request.QueryString["id"]));
            }
            
            model.Content = txtcontent.Text;
            model.Intro = txtintro.Text;
            model.Title = txtTitle.Text;
            // The same id test decides update or add. Without an id the reload keeps the URL
            // id-free, so each further submit adds another row.
            if (Request.QueryString["id"] != null)
            {
                new JALRETEC.BLL.Jalretec_page().Update(model);
            }
            else
            {
                new JALRETEC.BLL.Jalretec_page().Add(model);
            }
            Response.Write("<script>alert('操作成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
