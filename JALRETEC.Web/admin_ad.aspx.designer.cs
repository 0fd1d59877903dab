namespace JALRETEC.Web
{
    public partial class admin_ad
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.DropDownList ddltype;
        protected System.Web.UI.WebControls.TextBox txttitle;
        protected System.Web.UI.WebControls.TextBox txturl;
        protected System.Web.UI.WebControls.TextBox txtimg;
        protected System.Web.UI.WebControls.Button Submit;
    }
}
