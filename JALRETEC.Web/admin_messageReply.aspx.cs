using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JALRETEC.Model;
using JALRETEC.BLL;
using RZJ_Util;
using System.Data.SqlClient;

namespace JALRETEC.Web
{
    public class admin_messageReply: System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtcontent;
        protected System.Web.UI.WebControls.Button Submit;

        public Model.Jalretec_message message = new Model.Jalretec_message();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Cookies["aid"] == null)
            {
                // Sets window.parent so the whole enclosing page goes to login when this runs
                // inside a frame.
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                return;
            }
            if (!this.IsPostBack)
            {
                // int.Parse throws when "id" is missing or not numeric.
                int id = int.Parse(Request.QueryString["id"]);
                message = new BLL.Jalretec_message().GetModel(id);
                // Viewing the reply form marks the message read and saves it at once, only on
                // first load.
                message.Isread = 1;
                new BLL.Jalretec_message().Update(message);
                txtcontent.Text = message.Replycontent;
            }
        }
        protected void Submit_Click(object sender, EventArgs e)
        {
            int id = int.Parse(Request.QueryString["id"]);
            Model.Jalretec_message model = new BLL.Jalretec_message().GetModel(id);
            model.Replyaddtime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            model.Replycontent = txtcontent.Text;
            // The replying admin's id comes from the "aid" cookie value.
            model.Replyuser = int.Parse(Request.Cookies["aid"].Value);
            new BLL.Jalretec_message().Update(model);
            // Reloads the parent page so it shows the saved reply.
            Response.Write("<script>alert('回复成功！');parent.location.reload();</script>");
        }
    }
}
