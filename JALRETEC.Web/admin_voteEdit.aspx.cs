/*
 * Edits one vote and its options, identified by the id query value. Page_Load checks the aid
 * cookie on every request and loads the admin record. On the first request it fills the form from
 * the stored vote and binds that vote's options to GridView1. Submit_Click rewrites the vote's own
 * fields. The grid handlers edit, update or delete single options and call setCount on the parent
 * vote after each change, so the URL must keep its id throughout.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using JALRETEC.Model;
using JALRETEC.BLL;
namespace JALRETEC.Web
{
    public partial class admin_voteEdit : System.Web.UI.Page
    {
        /// <summary>
        /// Replaced on each request by the record for the numeric aid cookie; stays an empty model
        /// when the cookie is missing.
        /// </summary>
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                // int.Parse throws if the cookie value is not a number.
                int aid = int.Parse(Request.Cookies["aid"].Value);
                admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
                if (!this.Page.IsPostBack)
                {
                    // Without an id query value the form stays empty and the grid is not bound.
                    if (Request.QueryString["id"] != null)
                    {
                        int id = int.Parse(Request.QueryString["id"]);

                        JALRETEC.Model.Jalretec_vote model = new JALRETEC.BLL.Jalretec_vote().GetModel(id);
                        txtaddtime.Text = model.Addtime;
                        txtendtime.Text = model.Endtime;
                        txtmax.Text = model.Max.ToString();
                        txttitle.Text = model.title;
                        // Type 2 is multiple choice, so the max-choices block is shown and Radio2
                        // checked. Every other type hides that block and checks Radio1.
                        if (model.Type == 2)
                        {
                            divmax.Attributes.Add("style", "display:block");
                            Radio2.Checked = true;
                        }
                        else
                        {
                            divmax.Attributes.Add("style", "display:none");
                            Radio1.Checked = true;
                        }

                        // Bound only on the first request; later postbacks rely on view state
                        // until a handler binds again.
                        GridView1.DataSource = new JALRETEC.BLL.Jalretec_voteitem().GetList("Vid=" + id);
                        GridView1.DataBind();
                    }
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            int tid = int.Parse(Request.QueryString["id"]);
            // Starts from the stored record so that fields the form does not edit, such as Count,
            // keep their values.
            JALRETEC.Model.Jalretec_vote model = new JALRETEC.BLL.Jalretec_vote().GetModel(tid);
            model.Addtime = txtaddtime.Text.Trim();
            model.Endtime = txtendtime.Text.Trim();
            // Same rtype rule and checks as the add page, except no option list is required, since
            // options are edited in the grid.
            if (Request.Form["rtype"].ToString() == "1")
            {
                model.Max = 1;
                model.Type = 1;
            }
            else
            {
                int max;
                if (!int.TryParse(txtmax.Text, out max))
                {
                    Response.Write("<script>alert('最多可选项不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                    return;
                }
                model.Max = max;
                model.Type = 2;
            }
            model.title = txttitle.Text;
            #region 判断数据正确性
            if (model.title == "")
            {
                Response.Write("<script>alert('标题不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
                if (model.Addtime == "")
                {
                    Response.Write("<script>alert('开始时间不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                    return;
                }
                else
                {
                    try
                    {
                        DateTime.Parse(model.Addtime);
                    }
                    catch
                    {
                        Response.Write("<script>alert('开始时间不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                        return;
                    }
                }

                if (model.Endtime != "")
                {
                    try
                    {
                        DateTime.Parse(model.Endtime);

                    }
                    catch
                    {
                        Response.Write("<script>alert('结束时间不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                        return;
                    }
                }
            #endregion
            new JALRETEC.BLL.Jalretec_vote().Update(model);
            Response.Write("<script>alert('修改成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
        protected void GridView1_RowEditing(object sender, GridViewEditEventArgs e)
        {
            // Setting EditIndex alone does not switch the row to edit mode; the grid must be bound
            // again for its edit template to render.
            GridView1.EditIndex = e.NewEditIndex;

            int vid;
            // On a missing or bad id, TryParse leaves vid at 0 and that filter is bound instead.
            int.TryParse(Request.QueryString["id"], out vid);
            GridView1.DataSource = new JALRETEC.BLL.Jalretec_voteitem().GetList("Vid=" + vid);
            GridView1.DataBind();
        }
        protected void GridView1_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // The row's DataKeys value is used as the option id for GetModel.
            int itemId = int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString());
            JALRETEC.Model.Jalretec_voteitem model = new JALRETEC.BLL.Jalretec_voteitem().GetModel(itemId);
            // txttitle and txtvoteCount are found inside the edited row's template. A non-numeric
            // count aborts before anything is saved.
            model.title = ((TextBox)GridView1.Rows[e.RowIndex].FindControl("txttitle")).Text;
            int count;
            if (!int.TryParse(((TextBox)GridView1.Rows[e.RowIndex].FindControl("txtvoteCount")).Text, out count))
            {
                Response.Write("<script>alert('票数不正确！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            model.Count = count;
            new JALRETEC.BLL.Jalretec_voteitem().Update(model);
            new JALRETEC.BLL.Jalretec_vote().setCount(int.Parse(Request.QueryString["id"]));
            Response.Write("<script>alert('修改成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");

        }
        protected void GridView1_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            // A fresh GET clears EditIndex and lets Page_Load rebind the grid from the database.
            Response.Redirect(Request.Url.AbsoluteUri);
        }
        protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            int itemId = int.Parse(GridView1.DataKeys[e.RowIndex].Value.ToString());

            new JALRETEC.BLL.Jalretec_voteitem().Delete(itemId);
            new JALRETEC.BLL.Jalretec_vote().setCount(int.Parse(Request.QueryString["id"]));
            Response.Write("<script>alert('删除成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
