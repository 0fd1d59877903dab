/*
 * Lists ad type records whose isdelete column equals the type query value, under one of two
 * headings. It deletes a type together with the ads or friend links that refer to it. Page_Load
 * checks the aid cookie, loads the admin and rebinds the grid on every request, postbacks
 * included. getcount counts the items that reference one type id, in the table chosen by the type
 * value.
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
    public class admin_otherTypeList : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm myForm;
        protected System.Web.UI.WebControls.Label lblinfo;
        protected System.Web.UI.WebControls.DataGrid MyDataGrid;

        /// <summary>
        /// Starts empty, and exactly one heading is appended per request.
        /// </summary>
        public string str = "";
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["type"] == "1")
            {
                str += "管理幻灯分类";
            }
            else
            {
                str += "管理链接分类";
            }
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                int aid = int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
                // Unlike the heading check above, this needs type to be present and numeric, or
                // int.Parse throws.
                int type = int.Parse(Request.QueryString["type"]);
                
                // Bound on every request, not only on first load.
                MyDataGrid.DataSource= new JALRETEC.BLL.Jalretec_adtype().GetList("isdelete=" + type);
                MyDataGrid.DataBind();
            }
            
        }

        protected void MyDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Applies the hover handlers to data rows only.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                //当鼠标放在列表行时，自变行颜色，移开鼠标时恢复背景色
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");
            }
        }

        /// <summary>
        /// TryParse leaves tid at 0 on a bad id. For example, id "7" with type "1" counts
        /// Jalretec_ads rows with adtype=7, and any other type counts Jalretec_friendlink rows
        /// instead.
        /// </summary>
        public string getcount(string id,string type)
        {
            int tid;
            int.TryParse(id, out tid);
            if (type == "1")
            {
                return JALRETEC.BLL.PageCountBLL.getCount("Jalretec_ads", "adtype=" + tid).ToString();
            }
            else
            {
                return JALRETEC.BLL.PageCountBLL.getCount("Jalretec_friendlink", "adtype=" + tid).ToString();
            }
        }

        protected void MyDataGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            // DataKeys gives the id of the clicked row.
            int id = int.Parse(this.MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());
            // The type row is removed first, and then the items that reference it are removed from
            // the table picked by the type query value.
            new JALRETEC.BLL.Jalretec_adtype().Delete(id);
            if (Request.QueryString["type"] == "1")
            {
                new JALRETEC.BLL.Jalretec_ads().deleteByTid(id);
            }
            else
            {
                new JALRETEC.BLL.Jalretec_friendlink().deleteByTid(id);
            }
            Response.Write("<script>alert('操作完成！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
