namespace JALRETEC.Web
{
    public partial class admin_adminList
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm myForm;
        protected System.Web.UI.WebControls.Label lblinfo;
        protected System.Web.UI.WebControls.DataGrid MyDataGrid;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager2;
        protected System.Web.UI.WebControls.Button btDelete;
    }
}
