namespace JALRETEC.Web
{
    public partial class admin_left
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
