/*
 * Creates or edits one ad record. On first load, the category drop-down is filled with categories
 * whose isdelete is 1, headed by a prompt item with value -1. If the query string carries an id,
 * the form is then filled from that ad. Submit_Click reads the same id to choose between updating
 * the stored ad and adding a new one, and rejects the prompt category. Every outcome is answered
 * with a script that alerts and reloads the current URL. The admin field is loaded from the aid
 * cookie on every request, postbacks included.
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
    public partial class admin_ad : System.Web.UI.Page
    {
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The cookie is read before the IsPostBack test, so admin is filled on postbacks as
            // well as on first load. A non-numeric aid value makes int.Parse throw.
            if (Request.Cookies["aid"] != null)
            {
                int aid=int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
            }

            if (!this.Page.IsPostBack)
            {

                // This redirect runs only on the first GET. A postback without the cookie is not
                // stopped here and still reaches Submit_Click.
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                    return;
                }
                
               

                System.Collections.Generic.List<JALRETEC.Model.Jalretec_adtype> list = new JALRETEC.BLL.Jalretec_adtype().GetModelList("isdelete=1");
                JALRETEC.Model.Jalretec_adtype t = new JALRETEC.Model.Jalretec_adtype();
                // The -1 entry is inserted at index 0, so the list opens on the prompt text.
                // Submit_Click treats -1 as no category chosen.
                t.ID = -1;
                t.typename="请选择分类";
                list.Insert(0,t);
                ddltype.DataSource = list;
                ddltype.DataTextField = "typename";
                ddltype.DataValueField = "id";
                ddltype.DataBind();

              


                if (Request.QueryString["id"] != null)
                {
                    int id = int.Parse(Request.QueryString["id"]);
                    JALRETEC.Model.Jalretec_ads model=new JALRETEC.BLL.Jalretec_ads().GetModel(id);
                    // The list is bound first so that the ad's type can be selected among the
                    // bound ids.
                    ddltype.SelectedValue = model.Adtype.ToString();
                    txtimg.Text = model.imgurl;
                    txturl.Text = model.url;
                    txttitle.Text = model.title;
                }
            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_ads model = new JALRETEC.Model.Jalretec_ads();

            if (Request.QueryString["id"] != null)
            {
                // With an id, the model starts from the stored ad rather than a blank one, so
                // Update receives that record's id.
                model= new JALRETEC.BLL.Jalretec_ads().GetModel(int.Parse(Request.QueryString["id"]));
            }
            model.Adtype=int.Parse(ddltype.SelectedValue);
            // The prompt value -1 stops the save. The alert reloads the same URL, id included, so
            // an edit keeps its target.
            if (model.Adtype == -1)
            {
                Response.Write("<script>alert('请选择分类！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            model.imgurl = txtimg.Text;
            model.title = txttitle.Text;
            model.url = txturl.Text;

            // The same query-string id decides update versus add, which lets creating and editing
            // share this page.
            if (Request.QueryString["id"] != null)
            {
                new JALRETEC.BLL.Jalretec_ads().Update(model);
            }
            else
            {
                new JALRETEC.BLL.Jalretec_ads().Add(model);
            }
            Response.Write("<script>alert('操作成功！');location.href='"+HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri)+"'</script>");
        }
    }
}
