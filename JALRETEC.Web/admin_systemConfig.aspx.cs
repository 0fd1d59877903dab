/*
 * Edits the site configuration record with id 1, the only record this page reads or writes. First
 * load fills the text boxes, the watermark position list and the rewrite checkbox from that
 * record. Submit_Click reloads the record and requires the logo and watermark image paths. It
 * trims one trailing slash from the domain value, maps the checkbox to 0 or 1, parses the dropdown
 * value and saves.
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
    public class admin_systemConfig : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.TextBox txtWebname;
        protected System.Web.UI.WebControls.TextBox txtDoname;
        protected System.Web.UI.WebControls.TextBox txtTitle;
        protected System.Web.UI.WebControls.TextBox txtKeywords;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.TextBox txtintro;
        protected System.Web.UI.WebControls.TextBox txtDowncopyright;
        protected System.Web.UI.WebControls.CheckBox chbisRewrite;
        protected System.Web.UI.WebControls.TextBox txtlogo;
        protected System.Web.UI.WebControls.TextBox txtWaterurl;
        protected System.Web.UI.WebControls.DropDownList ddlwaterposition;
        protected System.Web.UI.WebControls.Button Submit;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!this.IsPostBack)
            {
                // The login check runs only on first load; postbacks skip it.
                if (Request.Cookies["aid"] == null)
                {
                    Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                }
                else
                {
                    // The id is fixed at 1.
                    JALRETEC.Model.Jalretec_sysconfig model = new JALRETEC.BLL.Jalretec_sysconfig().GetModel(1);
                    txtDescription.Text = model.Description;
                    txtDoname.Text = model.Doname;
                    txtDowncopyright.Text = model.Downcopyright;
                    txtintro.Text = model.Intro;
                    txtKeywords.Text = model.Keywords;
                    txtlogo.Text = model.Logo;
                    txtTitle.Text = model.Title;
                    txtWaterurl.Text = model.Waterurl;
                    txtWebname.Text = model.Webname;
                    // The stored position must match one of the dropdown's item values for the
                    // selection to be set.
                    ddlwaterposition.SelectedValue = model.waterposition.ToString();
                    // Any value other than 1 leaves the checkbox unchecked.
                    if (model.isRewrite == 1)
                    {
                        chbisRewrite.Checked = true;
                    }
                }
            }
        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            // Loaded before validation, so a failed check returns without saving anything.
            JALRETEC.Model.Jalretec_sysconfig model = new JALRETEC.BLL.Jalretec_sysconfig().GetModel(1);
            // The test is for an exactly empty box, so a value made only of spaces passes.
            if (txtlogo.Text == "")
            {
                Response.Write("<script>alert('logo图片位置不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else
            {
                if (txtWaterurl.Text == "")
                {
                    Response.Write("<script>alert('水印图片位置不能为空！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                }
                else
                {
                    model.Description = txtDescription.Text;
                    model.Doname = txtDoname.Text;
                    // The length test guards against indexing an empty string. For example, "abc/"
                    // becomes "abc", while "abc//" loses one slash and becomes "abc/".
                    if (model.Doname.Length > 0 && model.Doname[model.Doname.Length - 1] == '/')
                    {
                        model.Doname = model.Doname.Substring(0, model.Doname.Length-1);
                    }
                    model.Downcopyright = txtDowncopyright.Text;
                    model.Intro = txtintro.Text;
                    // Reset to 0 before the check so that unticking the box is saved as 0.
                    model.isRewrite = 0;
                    if (chbisRewrite.Checked == true)
                    {
                        model.isRewrite = 1;
                    }
                    model.Keywords = txtKeywords.Text;
                    model.Logo = txtlogo.Text;
                    model.Title = txtTitle.Text;
                    // int.Parse throws if the selected value is not numeric.
                    model.waterposition = int.Parse(ddlwaterposition.SelectedValue);
                    model.Waterurl = txtWaterurl.Text;
                    model.Webname = txtWebname.Text;
                    new JALRETEC.BLL.Jalretec_sysconfig().Update(model);
                    Response.Write("<script>alert('修改成功！');location.href='" + HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                }
            }
        }
    }
}
