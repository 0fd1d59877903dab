/*
 * Loads one page of news rows for the category in the type query value into public fields. newType
 * gets that category's record, newDS the page of rows and isr the isRewrite flag; nothing is bound
 * in code. All of this happens only on the first request, so postbacks leave the fields at their
 * defaults.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JALRETEC.BLL;
using JALRETEC.Model;
using Wuqi.Webdiyer;
namespace JALRETEC.Web
{
    public partial class imgList : JALRETECBase
    {
        public JALRETEC.Model.Jalretec_newType newType = new JALRETEC.Model.Jalretec_newType();
        public JALRETEC.Model.Jalretec_sysconfig sys = new JALRETEC.Model.Jalretec_sysconfig();
        public DataSet newDS = new DataSet();
        public int isr = 1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                sys = getConfig();
                isr = sys.isRewrite;
                //获取传入参数
                int type = int.Parse(Request.QueryString["type"]);
                //创建Model
                newType = new JALRETEC.BLL.Jalretec_newType().GetModel(type);

                //接收页码参数
                int page = 1;
                // page defaults to 1 when absent; int.Parse throws if type or page is not a
                // number.
                if (Request.QueryString["page"] != null)
                {
                    page = int.Parse(Request.QueryString["page"]);
                }
                //获取数据
                AspNetPager2.RecordCount = PageCountBLL.getCount("jalretec_news", "ntype=" + type);
                // The same ntype filter feeds both the count and the page query, so the pager
                // total matches the rows fetched.
                newDS = PageCountBLL.GetPageList("*", "jalretec_news", "ntype=" + type, "id", "id", false, page.ToString(), AspNetPager2.PageSize.ToString());
            }
        }
    }
}
