namespace JALRETEC.Web
{
    public partial class admin_addAdmin
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtusername;
        protected System.Web.UI.WebControls.TextBox txtPWD;
        protected System.Web.UI.WebControls.TextBox txtPWD1;
        protected System.Web.UI.WebControls.TextBox txtqq;
        protected System.Web.UI.WebControls.TextBox txtphone;
        protected System.Web.UI.WebControls.Button Submit;
    }
}
