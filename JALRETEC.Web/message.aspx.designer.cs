namespace JALRETEC.Web
{
    public partial class message
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txtusername;
        protected global::System.Web.UI.WebControls.TextBox txtphone;
        protected global::System.Web.UI.WebControls.TextBox txtqq;
        protected global::System.Web.UI.WebControls.TextBox txtcontent;
        protected global::System.Web.UI.WebControls.TextBox txtNumber;
        protected global::System.Web.UI.WebControls.Button Button1;
    }
}
