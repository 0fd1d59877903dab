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
    /// <summary>
    /// Only checks that an "aid" cookie is present; Redirect ends the response here.
    /// </summary>
    public class admin_main : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Cookies["aid"] == null)
            {
                Response.Redirect("admin_login.aspx");
            }
        }
    }
}
