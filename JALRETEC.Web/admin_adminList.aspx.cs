/*
 * Lists admin accounts page by page and removes them by setting isdelete to 1, not by deleting
 * rows. Page_Load redirects visitors without the aid cookie to the login page. Otherwise it loads
 * the current admin and, on first load, counts and fetches rows matching username<>'admin' and
 * isdelete=0. As a result, the account named admin and already removed accounts never appear. Both
 * removal handlers load each chosen admin, set Isdelete to 1 and call Update, then reload the page
 * with an alert. After the reload, the filter hides the changed rows.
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

namespace JALRETEC.Web
{
    public partial class admin_adminList : System.Web.UI.Page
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
                    // A missing page value means page 1. A non-numeric value makes int.Parse
                    // throw.
                    int pageIndex = 1;
                    if (Request.QueryString["page"] != null)
                    {
                        pageIndex = int.Parse(Request.QueryString["page"]);
                    }


                    // The count and the page query use the same filter text, so the pager totals
                    // match the rows shown. For example, 12 admins at 10 per page give 2 pages.
                    AspNetPager2.RecordCount = PageCountBLL.getCount("jalretec_admin", "username<>'admin' and isdelete=0");
                    lblinfo.Text = "一共<font color='red'>" + AspNetPager2.RecordCount + "</font>个管理员,每页显示<font color='red'>" + AspNetPager2.PageSize + "</font>个,共<font color='red'>" + AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + pageIndex + "</font>页";
                    MyDataGrid.DataSource = PageCountBLL.GetPageList("*", "jalretec_admin", "username<>'admin' and isdelete=0", "id", "id", false, pageIndex.ToString(), AspNetPager2.PageSize.ToString());
                    MyDataGrid.DataBind();
                }
            }
        }
        protected void MyDataGrid_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Only data rows get hover handlers. The saved background in the script variable color
            // is restored on mouseout.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");//添加鼠标到上面行变颜色的事件
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");//添加鼠标离开行颜色为原来的颜色
            }
        }
        protected void btDelete_OnClick(object sender, EventArgs e)
        {
            // Checked values posted under the name id come as one comma-joined string, such as
            // "3,8". Each non-empty piece is removed in turn.
            string id = Request.Form["id"];
            if (string.IsNullOrEmpty(id))
            {
                Response.Write("<script>alert('没有选择任何数据！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            string[] str = id.Split(',');
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] != "")
                {
                    // The whole record is loaded and only Isdelete changes before it goes back
                    // through Update. Each id therefore costs one read and one write.
                    JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(int.Parse(str[i]));
                    model.Isdelete = 1;
                    new JALRETEC.BLL.Jalretec_admin().Update(model);
                }
            }
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
        protected void MyDataGrid_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            // The row's key from DataKeys gives the admin id. This row then gets the same isdelete
            // removal as in the bulk handler.
            int id = int.Parse(MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());
            JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(id);
            model.Isdelete = 1;
            new JALRETEC.BLL.Jalretec_admin().Update(model);
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
