/*
 * Creates a vote and its options from one admin form. Page_Load only sends the parent window to
 * the login page when the aid cookie is missing on the first request. Submit_Click validates the
 * fields, stores the vote and reads back the highest vote id. It then attaches one option per
 * non-empty line of txtvotelist to that id, each starting at zero votes. Every outcome answers
 * with an alert script that reloads the same URL.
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
    public partial class admin_voteAdd : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                if (Request.Cookies["aid"] == null)
                {
                    // Targets window.parent so that, when the page is loaded inside a frame, the
                    // whole window goes to login. Only a script is written, so the rest of the
                    // page still renders.
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
                
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            JALRETEC.Model.Jalretec_vote model = new JALRETEC.Model.Jalretec_vote();
            // Dates are stored as the trimmed text; the parse checks below only confirm that the
            // text reads as a date.
            model.Addtime = txtaddtime.Text.Trim();
            model.Count = 0;
            model.Endtime = txtendtime.Text.Trim();
            // rtype "1" means single choice, forcing Max 1 and Type 1. Any other posted value
            // means Type 2, with Max taken from txtmax. The rtype field must be posted, because
            // ToString on a missing form value throws.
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

                // An empty end time is accepted and stored as an empty string.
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
                if (txtvotelist.Text == "")
                {
                    Response.Write("<script>alert('可选项不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                    return;
                }
            #endregion
                new JALRETEC.BLL.Jalretec_vote().Add(model);
            // The new vote's id is taken as the largest id after the insert, and the options below
            // attach to whichever vote holds that id.
            int tid= new JALRETEC.BLL.Jalretec_vote().GetMaxId();
            
            // Splitting on both characters turns "A\r\nB" into "A", "", "B". The empty entries are
            // skipped below, and lines are not trimmed.
            string[] list = txtvotelist.Text.Split(new char[] { '\r', '\n' });//每行一个
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i] != "")
                {
                    JALRETEC.Model.Jalretec_voteitem model2 = new JALRETEC.Model.Jalretec_voteitem();
                    model2.Count = 0;
                    model2.title = list[i];
                    model2.Vid = tid;
                    new JALRETEC.BLL.Jalretec_voteitem().Add(model2);
                }
            }

            Response.Write("<script>alert('添加成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }
    }
}
