using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JALRETEC.Model;
using JALRETEC.BLL;
using RZJ_Util;
using System.Data.SqlClient;
using System.Configuration;
namespace JALRETEC.Web
{
    /// <summary>
    /// The class is not partial, so its controls are declared here by hand; each name must match
    /// its control id in the markup.
    /// </summary>
    public class admin_linkAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DropDownList ddltype;
        protected System.Web.UI.WebControls.TextBox txtWebName;
        protected System.Web.UI.WebControls.TextBox txturl;
        protected System.Web.UI.WebControls.TextBox txtqq;
        protected System.Web.UI.WebControls.TextBox txtintro;
        protected System.Web.UI.WebControls.Button Submit;

        public Model.Jalretec_admin admin = new Model.Jalretec_admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            // The cookie is read before the null check below, on every request including
            // postbacks.
            int aid = int.Parse(Request.Cookies["aid"].Value);
            admin = new BLL.Jalretec_admin().GetModel(aid);
            if (!this.IsPostBack)
            {
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                    return;
                }
                // Friend-link categories are the adtype rows with isdelete=2.
                List<Model.Jalretec_adtype> list = new BLL.Jalretec_adtype().GetModelList("isdelete=2");
                Model.Jalretec_adtype model = new Model.Jalretec_adtype();
                // -1 marks the placeholder that Submit_Click rejects.
                model.ID = -1;
                model.typename = "请选择分类";
                list.Insert(0, model);
                ddltype.DataSource = list;
                ddltype.DataTextField = "typename";
                ddltype.DataValueField = "id";
                ddltype.DataBind();
                if (Request.QueryString["id"] != null)
                {
                    int id = int.Parse(Request.QueryString["id"]);
                    Model.Jalretec_friendlink link = new BLL.Jalretec_friendlink().GetModel(id);
                    ddltype.SelectedValue = link.Adtype.ToString();
                    txtintro.Text = link.Intro;
                    txtqq.Text = link.QQ;
                    txturl.Text = link.url;
                    txtWebName.Text = link.WebName;
                }
            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            Model.Jalretec_friendlink friendlink = new Model.Jalretec_friendlink();
            if (Request.QueryString["id"] != null)
            {
                // Editing loads the stored link so that Addtime and other fields are kept.
                friendlink = new BLL.Jalretec_friendlink().GetModel(int.Parse(Request.QueryString["id"]));
            }
            string epurl = System.Configuration.ConfigurationManager.AppSettings["Copyright"];
            Model.Jalretec_sysconfig model1 = new JALRETECBase().getConfig();
            // With no Doname configured, the link with ID 1 is always refused.
            if (model1.Doname == "")
            {
                if (friendlink.ID == 1)
                {
                    Response.Write("<script>alert('该链接不可删除，请联系QQ12345678获取版权！！');location.href='" + Request.Url.AbsoluteUri + "'</script>");
                    return;
                }
            }
            else
            {
                // The check compares the hash as an exact string, so it depends on the letter case
                // getMD5 returns.
                if (Util.getMD5(model1.Doname + "123") != epurl)
                {
                    if (friendlink.ID == 1)
                    {
                        Response.Write("<script>alert('该链接不可删除，请联系QQ12345678获取版权！！');location.href='" + Request.Url.AbsoluteUri + "'</script>");
                        return;
                    }
                }
            }
            // Addtime is set only when empty, so an edit keeps the original time.
            if (string.IsNullOrEmpty(friendlink.Addtime))
            {
                friendlink.Addtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            // The category is checked after the ID 1 rule, so a refused link gets that message
            // first.
            friendlink.Adtype = int.Parse(ddltype.SelectedValue);
            if (friendlink.Adtype == -1)
            {
                Response.Write("<script>alert('请选择分类！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            friendlink.Intro = txtintro.Text;
            friendlink.QQ = txtqq.Text;
            friendlink.url = txturl.Text;
            friendlink.WebName = txtWebName.Text;
            // Update reloads the parent window; Add reloads this URL for the next entry.
            if (Request.QueryString["id"] != null)
            {
                new BLL.Jalretec_friendlink().Update(friendlink);
                Response.Write("<script>alert('操作完成！');parent.location.reload();</script>");
            }
            else
            {
                new BLL.Jalretec_friendlink().Add(friendlink);
                Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "';</script>");
            }
        }
    }
}
