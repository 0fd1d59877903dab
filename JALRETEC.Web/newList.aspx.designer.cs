namespace JALRETEC.Web
{
    public partial class newList
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::Wuqi.Webdiyer.AspNetPager AspNetPager2;
        protected global::JALRETEC.Web.footControl footControl1;
    }
}
