/*
 * Saves a visitor message after a session captcha check. The stored record gets the client
 * address, the current time, Isread 0 and empty reply fields.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JALRETEC.BLL;
using JALRETEC.Model;
namespace JALRETEC.Web
{
    public partial class message : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string check = Session["CheckCode"] as string;
            // Removed before comparing, so a wrong guess also uses up the code. A missing session
            // value is null and never matches.
            Session.Remove("CheckCode");//验证码只用一次
            // Only the input is upper-cased, so the session code must be stored in upper case to
            // match.
            if (check != txtNumber.Text.Trim().ToUpper())
            {
                Response.Write("<script>alert('验证码不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            //创建Model
            JALRETEC.Model.Jalretec_message model = new JALRETEC.Model.Jalretec_message();
            //填值
            model.addIp = Request.ServerVariables["REMOTE_ADDR"];
            model.Addtime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The txtqq value becomes the first line of Content, separated from the message text
            // by CRLF.
            model.Content = "QQ:" + txtqq.Text + "\r\n" + txtcontent.Text;
            model.Isread = 0;
            model.Phone = txtphone.Text;
            model.Replyaddtime = "";
            model.Replycontent = "";
            model.Replyuser = 0;
            model.userName = txtusername.Text;
            new JALRETEC.BLL.Jalretec_message().Add(model);

            Response.Write("<script>alert('留言成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            return;
        }
    }
}
