/*
 * Lists votes a page at a time and deletes them singly or in bulk. Page_Load checks the aid cookie
 * and reads the page number from the query. It then fills the pager count, the summary label and
 * the grid. Both delete paths remove the vote, then call deleteByTid with the same id, then reload
 * the page.
 */
using System;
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
    public partial class admin_voteList : System.Web.UI.Page
    {
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();
        protected void Page_Load(object sender, EventArgs e)
        {

            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                int aid = int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
                if (!this.Page.IsPostBack)
                {
                    int page = 1;
                    if (Request.QueryString["page"] != null)
                    {
                        // int.Parse throws on a non-numeric page value; a page past the end is
                        // passed straight to GetPageList.
                        page = int.Parse(Request.QueryString["page"]);
                    }

                    // RecordCount is set before the label is built, so the PageCount shown
                    // reflects the current total.
                    AspNetPager2.RecordCount = PageCountBLL.getCount("Jalretec_vote", "");
                    lblinfo.Text = "一共<font color='red'>" + AspNetPager2.RecordCount + "</font>个投票,每页显示<font color='red'>" + AspNetPager2.PageSize + "</font>个,共<font color='red'>" + AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + page + "</font>页";

                    MyDataGrid.DataSource = PageCountBLL.GetPageList("*", "Jalretec_vote", "", "voteid", "voteid", false, page.ToString(), AspNetPager2.PageSize.ToString());
                    MyDataGrid.DataBind();

                }
            }
        }
        protected void MyDataGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
        {

            // DataKeys yields the vote id of the clicked row.
            int voteId = int.Parse(MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());

            new JALRETEC.BLL.Jalretec_vote().Delete(voteId);

            new JALRETEC.BLL.Jalretec_voteitem().deleteByTid(voteId);
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");

        }
        protected void MyDataGrid_ItemDataBound(Object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The row's colour before hovering is kept in a page-global script variable and
                // restored on mouseout. Header and footer rows get no handlers.
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");
            }
        }
        protected void btDelete_OnClick(Object sender, EventArgs e)
        {
            //获取ID组
            string[] ids = (Request.Form["id"] ?? "").Split(',');
            // The posted id field holds the checked values joined by commas, e.g. "3,7" deletes
            // votes 3 and 7. The ?? "" keeps Split from failing when nothing was posted.
            if (string.IsNullOrEmpty(Request.Form["id"]))
            {
                Response.Write("<script>alert('没有选择任何数据！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }

            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != "")
                {
                    //逐个删除
                    new JALRETEC.BLL.Jalretec_vote().Delete(int.Parse(ids[i]));
                    new JALRETEC.BLL.Jalretec_voteitem().deleteByTid(int.Parse(ids[i]));
                }
            }

            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
