using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JALRETEC.BLL;
using RZJ_Util;
using JALRETEC.Model;
namespace JALRETEC.Web
{
    public partial class footControl : System.Web.UI.UserControl
    {
        public JALRETECBase jalretec = new JALRETECBase();
        public JALRETEC.Model.Jalretec_sysconfig sys = new JALRETEC.Model.Jalretec_sysconfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            string Copyright = System.Configuration.ConfigurationManager.AppSettings["Copyright"];
            string Version = System.Configuration.ConfigurationManager.AppSettings["Version"];
            sys = jalretec.getConfig();
            string webname = System.Web.HttpContext.Current.Request.Url.Host;
            if (Util.getMD5("http://" + webname + "123") != Copyright)
            {
                // Sets both the inline style and Visible, so neither a hidden style nor Visible
                // false keeps the label hidden.
                lblCopyright.Attributes.Add("style", "display:block");
                lblCopyright.Visible = true;
                lblCopyright.Text = "<div style='width:600px; margin:auto; text-align:center'>Powered by <a href='http://www.vendor.example' target='_blank'>" + Version + "</a>&nbsp;with Contoso Inc.</div>";
            }
        }
    }
}
