/*
 * Adds one option, with its starting count from txtcount, to the vote named by the id query value.
 * It then calls setCount on that vote and reloads the parent window. Page_Load only redirects to
 * login when the aid cookie is missing on the first request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JALRETEC.Model;
using JALRETEC.BLL;
namespace JALRETEC.Web
{
    public partial class admin_voteCAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            // int.Parse throws if the id query value is missing or not a number, before anything
            // is stored.
            int tid = int.Parse(Request.QueryString["id"]);
            JALRETEC.Model.Jalretec_voteitem model = new JALRETEC.Model.Jalretec_voteitem();
            model.title = txttitle.Text;
            int count;
            if (!int.TryParse(txtcount.Text, out count))
            {
                Response.Write("<script>alert('票数不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            model.Count = count;
            model.Vid = tid;
            new JALRETEC.BLL.Jalretec_voteitem().Add(model);
            // Runs after the insert, as the edit page calls setCount after each option update or
            // delete.
            new JALRETEC.BLL.Jalretec_vote().setCount(int.Parse(Request.QueryString["id"]));
            Response.Write("<script>alert('添加成功！');parent.location.reload()</script>");
        }
    }
}
