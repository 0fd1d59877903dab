/*
 * Creates an admin account from the form. Submit_Click fills a new record with zero counters, the
 * current time as both add time and last time, isdelete 0, an empty NewsSale and a fixed default
 * safe list. It then checks, in order, that the user name and password are not empty and that the
 * name is not already taken. The password is passed through RZJ_Util.Util.getMD5 before Add. Each
 * outcome is answered with an alert script that reloads this page.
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
    public partial class admin_addAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {

                // The login redirect happens only on first load; a postback does not pass through
                // this check.
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                    return;
                }

            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_admin model = new JALRETEC.Model.Jalretec_admin();
            model.Addcount = 0;
            // Times are stored as strings in the yyyy-MM-dd HH:mm:ss pattern, using the server's
            // local clock.
            model.addtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Isdelete = 0;
            model.Lastip = "";
            model.Lasttime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Logincount = 0;
            model.Phone = txtphone.Text.Trim();
            model.Pwd = txtPWD.Text.Trim();
            model.QQ = txtqq.Text.Trim();
            // A fixed comma-separated list becomes the new admin's safe value.
            // admin_editAdminQX.defaultQX later splits this same format on commas.
            model.safe = "108,109,110,112,122,123,124,126,127,128,129,130,131,133,134,135,144,145,148,149";
            model.userName = txtusername.Text.Trim();
            model.NewsSale = "";

            // Trim has already run, so a name or password made only of spaces counts as empty.
            if (model.userName == "")
            {
                Response.Write("<script>alert('用户名不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            if (model.Pwd == "")
            {
                Response.Write("<script>alert('密码不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            
            if (new JALRETEC.BLL.Jalretec_admin().Exists(model.userName) == true)
            {
                Response.Write("<script>alert('该用户名已经存在！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }

            // The hash is applied only after the empty and duplicate checks, so those checks see
            // the trimmed plain text.
            model.Pwd = RZJ_Util.Util.getMD5(model.Pwd);
            // The boolean returned by Add chooses between the success alert and the error alert.
            if (new JALRETEC.BLL.Jalretec_admin().Add(model) == true)
            {
                Response.Write("<script>alert('添加成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else
            {
                Response.Write("<script>alert('发生错误！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
        }
    }
}
