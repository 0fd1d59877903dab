/*
 * Shows and saves an admin's safe list. Page_Load runs on every request, postbacks included, and
 * loads the admin named by the required id query value. It splits that admin's safe value with
 * defaultQX and hands the parts to Jalretec_safe.getHTMLSafe, whose markup fills divsafe.
 * Submit_Click stores the posted csafe form value as the new safe text and reloads the parent
 * window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

namespace JALRETEC.Web
{
    public partial class admin_editAdminQX : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Global.CheckAdminRight(Context);
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                return;
            }

            // The id is required: a missing value makes int.Parse throw ArgumentNullException.
            int id = int.Parse(Request.QueryString["id"]);

            JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(id);

            List<string> qxlist = defaultQX(model.safe);

            string str = new JALRETEC.BLL.Jalretec_safe().getHTMLSafe(qxlist);

            divsafe.InnerHtml = str;
        }
        public List<string> defaultQX(string qx)
        {
            // Every piece is kept, empty ones included; for example "1,,3" gives three items. A
            // null qx makes the Split call throw.
            string[] str = qx.Split(',');
            List<string> list = new List<string>();

            for (int i = 0; i < str.Length; i++)
            {
                list.Add(str[i]);
            }
            return list;
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            int id = int.Parse(Request.QueryString["id"]);

            JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(id);

            // Values posted under csafe arrive as one comma-joined string, the same format
            // defaultQX splits. If nothing is posted, the value is null.
            model.safe = Request.Form["csafe"];

            new JALRETEC.BLL.Jalretec_admin().Update(model);


            Response.Write("<script>alert('修改成功！');parent.location.reload();</script>");
        }
    }
}
