namespace JALRETEC.Web
{
    public partial class admin_voteEdit
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.TextBox txttitle;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton Radio1;
        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton Radio2;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divmax;
        protected global::System.Web.UI.WebControls.TextBox txtmax;
        protected global::System.Web.UI.WebControls.TextBox txtaddtime;
        protected global::System.Web.UI.WebControls.TextBox txtendtime;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Button Submit;
    }
}
