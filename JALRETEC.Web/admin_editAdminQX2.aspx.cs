/*
 * Edits an admin's NewsSale value, a comma-wrapped list of codes. Each news type has three codes,
 * shown with add, modify and delete labels. On first load, Page_Load loads the admin from the id
 * query value. For each news type with isdelete=0, it writes three checkboxes whose values are the
 * type id prefixed by a, b or c. A box is checked when its code already appears in NewsSale.
 * Submit_Click stores the checked values, which the browser posts under newssale as one
 * comma-joined string, and wraps them in leading and trailing commas.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace JALRETEC.Web
{
    public partial class admin_editAdminQX2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Global.CheckAdminRight(Context);
            if (Request.Cookies["aid"] == null)
            {
                Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
            }
            else
            {
                if (!this.Page.IsPostBack)
                {
                    // The id query value is required; if it is missing, int.Parse throws.
                    int id = int.Parse(Request.QueryString["id"]);

                    JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(id);


                    System.Data.DataSet type = new JALRETEC.BLL.Jalretec_newType().GetList("isdelete=0");
                    for (int i = 0; i < type.Tables[0].Rows.Count; i++)
                    {

                        // The code is searched with commas on both sides so that one id cannot
                        // match inside another. For example, with NewsSale ",a12,", a search for
                        // ",a1," fails, while a plain "a1" would match. A new admin's empty
                        // NewsSale matches nothing, so every box starts unchecked.
                        if (model.NewsSale.IndexOf(",a" + type.Tables[0].Rows[i]["id"] + ",") != -1)
                        {
                            // InnerHtml is appended to across the loop, so each type adds its own
                            // group. Each box's id and its label's for attribute share the code,
                            // so clicking the label toggles the box.
                            divsafe.InnerHtml += "<input checked='true'  type='checkbox' value='a" + type.Tables[0].Rows[i]["id"] + "' id='a" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='a" + type.Tables[0].Rows[i]["id"] + "'>添加" + type.Tables[0].Rows[i]["typename"] + "</label>&nbsp;&nbsp;";
                        }
                        else
                        {
                            divsafe.InnerHtml += "<input  type='checkbox' value='a" + type.Tables[0].Rows[i]["id"] + "' id='a" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='a" + type.Tables[0].Rows[i]["id"] + "'>添加" + type.Tables[0].Rows[i]["typename"] + "</label>&nbsp;&nbsp;";
                        }

                        // The b code follows the same comma-wrapped test and gets the modify
                        // label.
                        if (model.NewsSale.IndexOf(",b" + type.Tables[0].Rows[i]["id"] + ",") != -1)
                        {
                            divsafe.InnerHtml += "<input  checked='true' type='checkbox' value='b" + type.Tables[0].Rows[i]["id"] + "' id='b" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='b" + type.Tables[0].Rows[i]["id"] + "'>修改" + type.Tables[0].Rows[i]["typename"] + "</label>&nbsp;&nbsp;";
                        }
                        else
                        {
                            divsafe.InnerHtml += "<input  type='checkbox' value='b" + type.Tables[0].Rows[i]["id"] + "' id='b" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='b" + type.Tables[0].Rows[i]["id"] + "'>修改" + type.Tables[0].Rows[i]["typename"] + "</label>&nbsp;&nbsp;";
                        }


                        // The c box is the last of the three and gets no trailing spaces, because
                        // the line break follows.
                        if (model.NewsSale.IndexOf(",c" + type.Tables[0].Rows[i]["id"] + ",") != -1)
                        {
                            divsafe.InnerHtml += "<input checked='true'  type='checkbox' value='c" + type.Tables[0].Rows[i]["id"] + "' id='c" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='c" + type.Tables[0].Rows[i]["id"] + "'>删除" + type.Tables[0].Rows[i]["typename"] + "</label>";
                        }
                        else
                        {
                            divsafe.InnerHtml += "<input  type='checkbox' value='c" + type.Tables[0].Rows[i]["id"] + "' id='c" + type.Tables[0].Rows[i]["id"] + "' name='newssale' /><label for='c" + type.Tables[0].Rows[i]["id"] + "'>删除" + type.Tables[0].Rows[i]["typename"] + "</label>";
                        }
                        // A line break ends each type's group of three boxes.
                        divsafe.InnerHtml += "<br>";
                    }

                }
            }

        }

        protected void Submit_Click(object sender, EventArgs e)
        {
            int id = int.Parse(Request.QueryString["id"]);

            JALRETEC.Model.Jalretec_admin model = new JALRETEC.BLL.Jalretec_admin().GetModel(id);

            // If the boxes for type 3's add and delete are checked, the posted value "a3,c3" is
            // stored as ",a3,c3,", the comma-wrapped form that the IndexOf lookups expect. With
            // nothing checked, the value is null and the stored text becomes ",,".
            model.NewsSale = Request.Form["newssale"];
            model.NewsSale = "," + model.NewsSale + ",";
            new JALRETEC.BLL.Jalretec_admin().Update(model);


            Response.Write("<script>alert('修改成功！');parent.location.reload();</script>");
        }
    }
}
