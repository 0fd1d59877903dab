/*
 * Reads the aid cookie on every request and loads that admin into the public admin field.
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
    public partial class admin_left : System.Web.UI.Page
    {
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();

        protected void Page_Load(object sender, EventArgs e)
        {
            // There is no cookie test here, so with no aid cookie the .Value access throws a
            // NullReferenceException before GetModel runs.
            int aid = int.Parse(Request.Cookies["aid"].Value);
            admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
        }
    }
}
