/*
 * Lists news categories one page at a time, for the parent id given by the fid query value, and
 * lets an administrator soft-delete a category. Page_Load needs the aid cookie and loads that
 * admin's record. On first load it counts the matching rows to size the pager, writes a summary
 * label and binds one page of rows from the same filter. The delete handler refuses while the
 * category still has child categories or articles. Otherwise it flags the category as deleted and
 * reloads the current URL. ItemDataBound adds hover highlighting to the data rows.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace JALRETEC.Web
{
    public class admin_newTypeList : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm myForm;
        protected System.Web.UI.WebControls.Label lblinfo;
        protected System.Web.UI.WebControls.DataGrid MyDataGrid;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager2;

        /// <summary>
        /// Replaced on each request that carries the aid cookie by the admin record loaded for that
        /// id.
        /// </summary>
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the aid cookie the response only gets a script that sends the top frame to
            // the login page, and the rest of the handler is skipped.
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                // int.Parse throws on a non-numeric cookie value, so a malformed cookie fails the
                // request instead of redirecting.
                int aid = int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
                if (!this.IsPostBack)
                {
                    // A missing page value means page 1; a non-numeric one makes int.Parse throw.
                    int page = 1;
                    if (Request.QueryString["page"] != null)
                    {
                        page = int.Parse(Request.QueryString["page"]);

                    }
                    // With no fid in the query, -1 is used in the filter, so only rows stored with
                    // fid -1 are listed, and the label shows no parent name.
                    int fid = -1;
                    if (Request.QueryString["fid"] != null)
                    {
                        fid = int.Parse(Request.QueryString["fid"]);
                    }
                    // The count uses the same filter as the list below, so the pager, label and
                    // grid agree; it is set before the label reads the pager's PageCount.
                    this.AspNetPager2.RecordCount = JALRETEC.BLL.PageCountBLL.getCount("Jalretec_newType", "fid=" + fid + " and isdelete=0");
                    if (fid == -1)
                    {
                        lblinfo.Text = "一共<font color='red'>" + this.AspNetPager2.RecordCount + "</font>个分类,每页显示<font color='red'>" + this.AspNetPager2.PageSize + "</font>个,共<font color='red'>" + this.AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + page + "</font>页";
                      
                    }
                    else
                    {
                        // Loads the parent category only so its typename can prefix the summary
                        // label.
                        JALRETEC.Model.Jalretec_newType m=new JALRETEC.BLL.Jalretec_newType().GetModel(fid);
                        lblinfo.Text = m.typename+
                            "一共<font color='red'>" + this.AspNetPager2.RecordCount + "</font>个分类,每页显示<font color='red'>" + this.AspNetPager2.PageSize + "</font>个,共<font color='red'>" + this.AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + page + "</font>页";

                    }

                    // Only runs on first load; the page number and page size go to the paging
                    // query as strings.
                    this.MyDataGrid.DataSource = JALRETEC.BLL.PageCountBLL.GetPageList("*", "Jalretec_newType", "fid=" + fid + " and isdelete=0", "id", "id", false, page.ToString(), this.AspNetPager2.PageSize.ToString());
                    this.MyDataGrid.DataBind();
                }
            }
        }

      

        /// <summary>
        /// Blocks the delete while child rows or articles still point at this category, so nothing
        /// is left referring to a hidden category.
        /// </summary>
        protected void MyDataGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            // DataKeys is indexed by the row position of the clicked item, which gives that row's
            // id.
            int id = int.Parse(this.MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());
            // Counts children that are not soft-deleted; e.g. two live subcategories give i = 2
            // and the delete is refused.
            int i = JALRETEC.BLL.PageCountBLL.getCount("jalretec_newtype", "fid=" + id + " and isdelete=0");
            if (i > 0)
            {
                Response.Write("<script>alert('请先删除子分类！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else  
            {
                // Checked only after the child check passes; articles are matched on their ntype
                // column.
                i = JALRETEC.BLL.PageCountBLL.getCount("Jalretec_news", "ntype=" + id);
                if (i > 0)
                {
                    Response.Write("<script>alert('请先删除该分类下文章！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                }
                else
                {
                    JALRETEC.Model.Jalretec_newType model = new JALRETEC.BLL.Jalretec_newType().GetModel(id);
                    // The row is kept and Isdelete set to 1, which drops it out of the isdelete=0
                    // filters used by the count and the list.
                    model.Isdelete = 1;
                    new JALRETEC.BLL.Jalretec_newType().Update(model);
                    // Only reached when the article count was zero.
                    new JALRETEC.BLL.Jalretec_news().deleteByTid(id);
                    // JavaScriptStringEncode lets the URL sit inside the quoted script literal.
                    Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                }
            }
        }

        protected void MyDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only Item and AlternatingItem rows get the handlers, so header, footer and pager
            // rows keep their look.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                //当鼠标放在列表行时，自变行颜色，移开鼠标时恢复背景色
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");
                // Restores the colour saved in the page-global script variable color, so it
                // depends on the mouseover handler having run first.
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");
            }
        }

    }
}
