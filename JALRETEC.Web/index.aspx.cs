/*
 * Front page code that loads the site config on every request and copies its isRewrite value into
 * isr.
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
    public partial class index : JALRETECBase
    {
        public int isr = 1;
        public JALRETEC.Model.Jalretec_sysconfig sys = new JALRETEC.Model.Jalretec_sysconfig();
        /// <summary>
        /// A separate base instance, besides the helpers this page already inherits.
        /// </summary>
        public JALRETECBase jalretec = new JALRETECBase();
        protected void Page_Load(object sender, EventArgs e)
        {
            //获取参数
            sys = getConfig();
            isr = sys.isRewrite;
        }
    }
}
