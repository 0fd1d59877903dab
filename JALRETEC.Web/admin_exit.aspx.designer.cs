namespace JALRETEC.Web
{
    public partial class admin_exit
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
