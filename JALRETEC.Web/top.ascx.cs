/*
 * Header control that loads the site config into sys on each request, through a fresh JALRETECBase
 * instance.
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
    public partial class headContent : System.Web.UI.UserControl
    {
        public JALRETEC.Model.Jalretec_sysconfig sys = new JALRETEC.Model.Jalretec_sysconfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            sys = new JALRETECBase().getConfig();
        }
    }
}
