namespace JALRETEC.Web
{
    public partial class admin_editAdminQX
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divsafe;
        protected System.Web.UI.WebControls.Button Submit;
    }
}
