/*
 * Adds or edits one news category. On the first request it requires an "aid" cookie and reads the
 * categories returned for isdelete=0 into nt. It then fills the parent dropdown with a root entry
 * valued -1, followed by each top-level category and, through recursive addCType calls, its
 * descendants in depth-first order. An "id" query value prefills the form from that category, and
 * Submit_Click then updates it instead of adding a new one.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using JALRETEC.BLL;
using JALRETEC.Model;
using System.Collections.Generic;

namespace JALRETEC.Web
{
    public class admin_newTypeAdd : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected DropDownList ddltype;
        protected TextBox txttypename;
        protected TextBox txtTitle;
        protected TextBox txtKeywords;
        protected TextBox txtDescription;
        protected Button Submit;

        /// <summary>
        /// Filled only on the first request in Page_Load; on postbacks it stays empty because the
        /// dropdown is not rebuilt.
        /// </summary>
        private List<JALRETEC.Model.Jalretec_newType> nt = new List<JALRETEC.Model.Jalretec_newType>();
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                //判断是否存在权限
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                    return;
                }
                nt = new JALRETEC.BLL.Jalretec_newType().GetModelList("isdelete=0");  //取出所有分类
                //最外层做上标记
                this.ddltype.Items.Add(new ListItem("作为父分类", "-1"));
                //用一个循环遍线出所有的数据，（只取出isdelete=0的数据)
                for (int i = 0; i < nt.Count; i++)
                {
                    // A Fid of -1 marks a top-level category; children are appended right after
                    // their parent by addCType, not by this loop.
                    if (nt[i].Fid == -1)
                    {
                        ListItem fItem = new ListItem("|一"+nt[i].typename, nt[i].ID.ToString());
                        this.ddltype.Items.Add(fItem);
                        addCType(nt[i].ID, nt[i].typename,nt[i]);
                    }
                }
                if (Request.QueryString["id"] != null)
                {
                    int id = int.Parse(Request.QueryString["id"]);
                    JALRETEC.Model.Jalretec_newType t = new JALRETEC.BLL.Jalretec_newType().GetModel(id);
                    this.txtDescription.Text = t.Description;
                    this.txtKeywords.Text = t.Keywords;
                    this.txtTitle.Text = t.Title;
                    this.txttypename.Text = t.typename;
                    // Selects the stored parent, or the root entry when Fid is -1; the value has
                    // to be one of the IDs placed in the list above.
                    ddltype.SelectedValue = t.Fid.ToString();
                }
                // Runs after the id branch, so a fid value overrides the parent taken from the
                // edited record.
                if (Request.QueryString["fid"] != null)
                {
                    ddltype.SelectedValue = Request.QueryString["fid"];
                }
            }
        }
        /// <summary>
        /// Counts every "一" in fItemText and adds one to get the indent for the children of ntype.
        /// It appends each category whose Fid equals ntype.ID and recurses with the indent prefixed
        /// to that child's name. Example: top-level "A" gives sub "一", so child "B" shows as "|一一B"
        /// and is recursed with "一B"; sub then becomes "一一" and grandchild "C" shows as "|一一一C".
        /// </summary>
        public void addCType(int fid,string fItemText,JALRETEC.Model.Jalretec_newType ntype)
        {
            string sub="一";
            for (int j = 0; j < fItemText.Length; j++)
            {
                if (fItemText[j] == '一')
                {
                    sub = sub + "一";

                }
            }
            for (int i = 0; i < nt.Count; i++)
            {
                if (nt[i].Fid == ntype.ID)
                {
                    ListItem fItem = new ListItem("|一" +sub+ nt[i].typename, nt[i].ID.ToString());
                    this.ddltype.Items.Add(fItem);
                    addCType(nt[i].ID, sub+nt[i].typename,nt[i]);
                }
            }
        }
        /// <summary>
        /// With an "id" query value it loads that category, overwrites its fields from the form and
        /// calls Update; otherwise it builds a new model and calls Add, and only that path refuses
        /// an empty name.
        /// </summary>
        protected void Submit_Click(object sender, System.EventArgs e)
        {
            if (Request.QueryString["id"] != null)
            {
                int id = int.Parse(Request.QueryString["id"]);
                JALRETEC.Model.Jalretec_newType model = new JALRETEC.BLL.Jalretec_newType().GetModel(id);
                model.Description = this.txtDescription.Text.Trim();
                model.Fid = int.Parse(this.ddltype.SelectedValue);
                model.Isdelete = 0;
                model.Keywords = this.txtKeywords.Text.Trim();
                model.Title = this.txtTitle.Text.Trim();
                model.typename = this.txttypename.Text.Trim();
                new JALRETEC.BLL.Jalretec_newType().Update(model);
            }
            else
            {
                JALRETEC.Model.Jalretec_newType model = new JALRETEC.Model.Jalretec_newType();
                model.Description = this.txtDescription.Text.Trim();
                model.Fid = int.Parse(this.ddltype.SelectedValue);
                model.Isdelete = 0;
                model.Keywords = this.txtKeywords.Text.Trim();
                model.Title = this.txtTitle.Text.Trim();
                model.typename = this.txttypename.Text.Trim();
                if (model.typename == "")
                {
                    Response.Write("<script>alert('分类名不能为空！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
                    return;
                }
                new JALRETEC.BLL.Jalretec_newType().Add(model);
            }
            // When opened for a given category or parent, the whole parent window reloads;
            // otherwise this page reloads at its own URL, which empties the form for the next
            // entry.
            if (Request.QueryString["id"] != null|| Request.QueryString["fid"] != null)
            {
                Response.Write("<script>alert('操作成功！');parent.location.reload();</script>");
            }
            else
            {
                Response.Write("<script>alert('操作成功！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
            }
        }
    }
}
