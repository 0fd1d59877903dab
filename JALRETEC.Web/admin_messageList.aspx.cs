using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JALRETEC.Model;
using JALRETEC.BLL;
using System.Data.SqlClient;
namespace JALRETEC.Web
{
    /// <summary>
    /// Admin list of visitor messages, with paging plus single and bulk delete.
    /// </summary>
    public class admin_messageList: System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.HtmlControls.HtmlForm myForm;
        protected System.Web.UI.WebControls.Label lblinfo;
        protected System.Web.UI.WebControls.DataGrid MyDataGrid;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager2;
        protected System.Web.UI.WebControls.Button btDelete;

        public Model.Jalretec_admin admin = new Model.Jalretec_admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            // Without the aid cookie, the parent window is sent to the login page instead of only
            // this frame.
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                return;
            }
            int aid = int.Parse(Request.Cookies["aid"].Value);
            admin = new BLL.Jalretec_admin().GetModel(aid);
            if (!this.IsPostBack)
            {
                int pageIndex = 1;
                if (Request.QueryString["page"] != null)
                {
                    // A non-numeric page value makes int.Parse throw.
                    pageIndex = int.Parse(Request.QueryString["page"]);
                }
                // The empty where text counts every message, read or unread.
                AspNetPager2.RecordCount = PageCountBLL.getCount("Jalretec_message", "");
                lblinfo.Text = "一共<font color='red'>" + AspNetPager2.RecordCount + "</font>个留言,每页显示<font color='red'>" + AspNetPager2.PageSize + "</font>个,共<font color='red'>" + AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + pageIndex + "</font>页";
                // id serves as both the key column and the sort column; page index and size are
                // passed as strings.
                MyDataGrid.DataSource = PageCountBLL.GetPageList("*", "Jalretec_message", "", "id", "id", false, pageIndex.ToString(), AspNetPager2.PageSize.ToString());
                MyDataGrid.DataBind();
            }
        }

        protected void MyDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");
            }
        }

        protected void MyDataGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            int id = Convert.ToInt32(MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());
            // Unlike the link list, no id is protected from deletion.
            new BLL.Jalretec_message().Delete(id);
            // The URL is JavaScript-string-encoded because it sits inside a quoted script literal.
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
            return;
        }

        protected void btDelete_OnClick(object sender, EventArgs e)
        {
            string ids = Request.Form["id"];
            if (string.IsNullOrEmpty(ids))
            {
                Response.Write("<script>alert('没有选择任何数据！');location.href='" + HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            // Empty segments are skipped. Any other segment that is non-numeric throws, after the
            // earlier ids are already deleted.
            string[] idsArr = ids.Split(',');
            for (int i = 0; i < idsArr.Length; i++)
            {
                if (idsArr[i] != "")
                {
                    new BLL.Jalretec_message().Delete(int.Parse(idsArr[i]));
                }
            }
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
