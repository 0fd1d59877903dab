namespace JALRETEC.Web
{
    public partial class admin_editAdmin
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtqq;
        protected System.Web.UI.WebControls.TextBox txtphone;
        protected System.Web.UI.WebControls.Button Submit;
    }
}
