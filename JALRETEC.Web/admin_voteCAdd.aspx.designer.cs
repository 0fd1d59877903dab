namespace JALRETEC.Web
{
    public partial class admin_voteCAdd
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txttitle;
        protected global::System.Web.UI.WebControls.TextBox txtcount;
        protected global::System.Web.UI.WebControls.Button Submit;
    }
}
