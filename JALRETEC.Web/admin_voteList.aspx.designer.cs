namespace JALRETEC.Web
{
    public partial class admin_voteList
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm myForm;
        protected global::System.Web.UI.WebControls.Label lblinfo;
        protected global::System.Web.UI.WebControls.DataGrid MyDataGrid;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager2;
        protected global::System.Web.UI.WebControls.Button btDelete;
    }
}
