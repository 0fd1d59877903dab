namespace JALRETEC.Web
{
    public partial class admin_key
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtkeyname;
        protected System.Web.UI.WebControls.TextBox txturl;
        protected System.Web.UI.WebControls.Button Submit;
    }
}
