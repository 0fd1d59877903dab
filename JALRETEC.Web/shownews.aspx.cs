/*
 * On the first GET only, it loads the site settings and the article named by the query id into
 * public fields. When no article comes back it answers 404 and ends the response.
 */
using System;
using System.Web;
using System.Web.UI;
using JALRETEC.BLL;
using JALRETEC.Model;
namespace JALRETEC.Web
{
    public partial class shownews : JALRETECBase
    {
        public JALRETEC.Model.Jalretec_news news = new JALRETEC.Model.Jalretec_news();
        public JALRETEC.Model.Jalretec_sysconfig sys = new JALRETEC.Model.Jalretec_sysconfig();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                sys = getConfig();
                //获取传入参数
                int id;
                // A missing or non-numeric id leaves id at 0, and GetModel still receives that 0.
                int.TryParse(Request.QueryString["id"], out id);
                //创建Model
                news = new JALRETEC.BLL.Jalretec_news().GetModel(id);
                if (news == null)//没有这篇文章
                {
                    Response.StatusCode = 404;
                    Response.End();
                }
            }
        }
    }
}
