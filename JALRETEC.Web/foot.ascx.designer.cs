namespace JALRETEC.Web
{
    public partial class footControl
    {
        protected global::System.Web.UI.WebControls.Label lblCopyright;
    }
}
