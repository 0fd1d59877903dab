/*
 * Adds or edits a news article. Each request checks the "aid" cookie and loads that admin, whose
 * NewsSale list and safe flag decide which categories the dropdown offers. On the first request
 * the form is filled from the article named by "id", or with defaults for a new one. Submit_Click
 * copies the form into a model and can download remote images found by FindImg through SaveImg,
 * rewriting their src values. It then saves with Update or Add, records the tags and reloads the
 * page with a result message.
 */
using System;
using System.Collections.Generic;
using JALRETEC.BLL;
using JALRETEC.Model;
using System.Text.RegularExpressions;
using System.Collections;
using System.IO;
using System.Net; 

namespace JALRETEC.Web
{
    public class admin_NewsAdd : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Label lblinfo;
        protected System.Web.UI.WebControls.DropDownList ddltype;
        protected System.Web.UI.WebControls.CheckBox chbhot;
        protected System.Web.UI.WebControls.CheckBox chbred;
        protected System.Web.UI.WebControls.CheckBox chbdown;
        protected System.Web.UI.WebControls.TextBox txttitle;
        protected System.Web.UI.WebControls.TextBox txtimg;
        protected System.Web.UI.HtmlControls.HtmlAnchor aimg;
        protected System.Web.UI.WebControls.TextBox txtcontent;
        protected System.Web.UI.WebControls.TextBox txtintro;
        protected System.Web.UI.WebControls.TextBox txttab;
        protected System.Web.UI.WebControls.TextBox txtauthor;
        protected System.Web.UI.WebControls.TextBox txtsource;
        protected System.Web.UI.WebControls.TextBox txtclickcount;
        protected System.Web.UI.WebControls.TextBox txtaddtime;
        protected System.Web.UI.WebControls.Button Submit;

        /// <summary>
        /// Loaded from the cookie in Page_Load on every request, before any event handler runs, and
        /// read by the permission checks in addCType.
        /// </summary>
        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();
         private List<JALRETEC.Model.Jalretec_newType> nt = new List<JALRETEC.Model.Jalretec_newType>();
         protected void Page_Load(object sender, System.EventArgs e)
         {
             //判断是否存在权限
             if (Request.Cookies["aid"] == null)
             {
                 Response.Write("<script>window.parent.location.href='/admin_login.aspx'</script>");
                 return;
             }
             int aid = int.Parse(Request.Cookies["aid"].Value);
             admin = new JALRETEC.BLL.Jalretec_admin().GetModel(aid);
             this.txtauthor.Text = admin.userName;
             if (!this.Page.IsPostBack)
             {
                 nt = new JALRETEC.BLL.Jalretec_newType().GetModelList("isdelete=0");  //取出所有分类
                 //最外层做上标记
                 this.ddltype.Items.Add(new System.Web.UI.WebControls.ListItem("请选择分类", "-1"));
                 //用一个循环遍线出所有的数据，（只取出isdelete=0的数据)
                 for (int i = 0; i < nt.Count; i++)
                 {
                     if (nt[i].Fid == -1)
                     {
                         System.Web.UI.WebControls.ListItem fItem = new System.Web.UI.WebControls.ListItem("|一" + nt[i].typename, nt[i].ID.ToString());
                         // A category is listed only when NewsSale contains ",a" plus its ID plus
                         // "," or safe is "all"; with NewsSale ",a3,b3," category 3 passes.
                         // Children are visited only inside this check, so a hidden parent hides
                         // its whole subtree.
                         if (admin.NewsSale.IndexOf(",a" + nt[i].ID + ",") != -1 ||   admin.safe=="all")
                         {
                             this.ddltype.Items.Add(fItem);
                             addCType(nt[i].ID, nt[i].typename, nt[i]);
                         }
                     }
                 }
                 if (Request.QueryString["id"] != null)
                 {
                     int id = int.Parse(Request.QueryString["id"]);
                     JALRETEC.Model.Jalretec_news news = new JALRETEC.BLL.Jalretec_news().GetModel(id);
                     this.ddltype.SelectedValue = news.Ntype.ToString();
                     this.txtaddtime.Text = news.Addtime;
                     this.txtauthor.Text = news.author;
                     this.txtclickcount.Text = news.Clickcount.ToString();
                     this.txtcontent.Text = news.Content;
                     this.txtimg.Text = news.Titleimg;
                     this.txtintro.Text = news.Intro;
                     this.txtsource.Text = news.source;
                     this.txttab.Text = news.Tab;
                     this.txttitle.Text = news.Title;
                     this.aimg.HRef = news.Titleimg;
                     if (news.Ishot == 1)
                     {
                         this.chbhot.Checked = true;
                     }
                     if (news.Isred == 1)
                     {
                         this.chbred.Checked = true;
                     }
                     // mes carries the message from the redirect at the end of Submit_Click and is
                     // HTML-encoded before display.
                     if (Request.QueryString["mes"] != null)
                     {
                         this.lblinfo.Text = Server.HtmlEncode(Request.QueryString["mes"]);
                     }
                 }
                 else
                 {
                     if (Request.QueryString["mes"] != null)
                     {
                         this.lblinfo.Text = Server.HtmlEncode(Request.QueryString["mes"]);
                     }
                     this.txtaddtime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                     // A missing tid makes QueryString return null, which differs from "", so this
                     // assignment also runs with null. After an add, the redirect passes tid so
                     // the next article starts in the same category.
                     if (Request.QueryString["tid"] != "")
                     {
                         ddltype.SelectedValue = Request.QueryString["tid"];
                     }
                 }
             }
         }
        /// <summary>
        /// Uses the same depth-first indent as the category page: sub is one "一" more than the
        /// count in fItemText. Each child of ntype is added and recursed only when it passes the
        /// same ",a{ID}," or "all" check.
        /// </summary>
        public void addCType(int fid, string fItemText, JALRETEC.Model.Jalretec_newType ntype)
        {
            string sub = "一";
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
                    System.Web.UI.WebControls.ListItem fItem = new System.Web.UI.WebControls.ListItem("|一" + sub + nt[i].typename, nt[i].ID.ToString());
                    if (admin.NewsSale.IndexOf(",a" + nt[i].ID + ",") != -1 || admin.safe == "all")
                    {
                        this.ddltype.Items.Add(fItem);
                        addCType(nt[i].ID, sub + nt[i].typename, nt[i]);
                    }
                }
            }
        }
         /// <summary>
         /// 获取内容中的图片地址列表
         /// </summary>
         public System.Collections.ArrayList FindImg(string str)
         {
             // Blank content gives null rather than an empty list, so callers check for null
             // before using the result.
             if (str.Trim() == "")
                 return null;
             System.Collections.ArrayList list = new System.Collections.ArrayList();
             // The lookarounds make each match just the src value of an img tag quoted with ' or
             // ". For <img class='x' src='a.png'> the match is a.png, and the lazy quantifier ends
             // the value at the first following quote.
             Regex reg = new Regex(@"(?<=<img.*?src=['""]).*?(?=['""].*?>)", RegexOptions.IgnoreCase);

             MatchCollection m = reg.Matches(str);
             for (int i = 0; i < m.Count; i++)
             {
                 list.Add(m[i].Value);
             }
             return list;
         }
         /// <summary>
        /// 保存远程图片
        /// </summary>
        /// <param name="filepath">存入路径</param>
         public string SaveImg(string filepath, string imgStr)
         {
             // Takes the text after the last '/' as the file name, so a query string stays part of
             // it and makes the extension check below fail.
             string nameEx = imgStr.Substring(imgStr.LastIndexOf("/") + 1);
             string ex=Path.GetExtension(nameEx); 
             // Only jpg, jpeg, gif, png or bmp are downloaded; anything else returns "", which
             // Submit_Click treats as leaving that src unchanged.
             if (!Regex.IsMatch(ex, @"^\.(jpg|jpeg|gif|png|bmp)$", RegexOptions.IgnoreCase))//只保存图片
             {
                 return "";
             }
             // The new name is the current time to the ten-thousandth of a second plus the
             // original extension, under filepath; the returned virtual path replaces the remote
             // URL in the content.
             string ImgReName = string.Format("{0:yyyyMMddHHmmssffff}", DateTime.Now) + ex;

             ImgReName = filepath + "/" + ImgReName;


             using (WebClient wc = new WebClient())
             {
                 // MapPath turns the virtual path into a disk path; a failed download throws out
                 // of this method, and Submit_Click does not catch it.
                 wc.DownloadFile(imgStr, System.Web.HttpContext.Current.Server.MapPath(ImgReName));
             }
             return ImgReName;
         }
        protected void Submit_Click(object sender, System.EventArgs e)
        {
            string newcopyright = System.Configuration.ConfigurationManager.AppSettings["Copyright"];
            string HttpHost = System.Web.HttpContext.Current.Request.Url.Host;
            if (RZJ_Util.Util.getMD5("http://" + HttpHost + "123") != newcopyright)
            {
                int newscount = PageCountBLL.getCount("jalretec_news", "");
                if (newscount >= 50)
                {
                    Response.Write("<script>alert('免费版最多发布50个文章，请联系QQ123456789获取版权！');location.href='" + this.Request.Url.AbsoluteUri + "'</script>");
                    return;
                }
            }
            JALRETEC.Model.Jalretec_news model = new JALRETEC.Model.Jalretec_news();
            // Reloads the admin from the cookie to set Adduser and, for new articles, to bump
            // Addcount.
            JALRETEC.Model.Jalretec_admin ad = new JALRETEC.BLL.Jalretec_admin().GetModel(int.Parse(Request.Cookies["aid"].Value));
            if (Request.QueryString["id"] != null)
            {
                // Editing starts from the stored record, so fields not set below keep their saved
                // values.
                model = new JALRETEC.BLL.Jalretec_news().GetModel(int.Parse(Request.QueryString["id"]));
            }
            model.Addtime = this.txtaddtime.Text;
            model.Adduser = ad.ID;
            model.author = this.txtauthor.Text;
            // The click count must parse as an integer; otherwise int.Parse throws and nothing is
            // saved.
            model.Clickcount = int.Parse(this.txtclickcount.Text);
            model.Content = this.txtcontent.Text;
            model.Intro = this.txtintro.Text;
            model.Ishot = 0;
            if (this.chbhot.Checked)
            {
                model.Ishot = 1;
            }
            model.Isred = 0;
            if (this.chbred.Checked)
            {
                model.Isred = 1;
            }
            model.Ntype = int.Parse(ddltype.SelectedValue);
            model.source = this.txtsource.Text;
            model.Tab = this.txttab.Text;
            model.Title = this.txttitle.Text;
            model.Titleimg = this.txtimg.Text;

            
                //下载远程图片
            int downcount = 0;
            System.Collections.ArrayList al;
            if (this.chbdown.Checked)
            {
                al =FindImg(model.Content);
                if (al != null && al.Count > 0)
                {
                    // Downloads go into a folder named after the current day under the editor's
                    // upload path, created on first use.
                    string filepath = "/ueditor/net/upload/" + System.DateTime.Now.ToString("yyyy-MM-dd");
                    if (!Directory.Exists(System.Web.HttpContext.Current.Server.MapPath(filepath)))//判断目标文件夹是否存在，不存在则创建
                        Directory.CreateDirectory(System.Web.HttpContext.Current.Server.MapPath(filepath));
                    for (int i = 0; i < al.Count; i++)
                    {
                        string reStr=al[i].ToString();
                        if (al[i].ToString().IndexOf("http://") != -1)
                        {
                            reStr=SaveImg(filepath, al[i].ToString());
                            if (reStr != "") downcount++;
                        }
                        if (reStr.Trim() != "")
                        {
                            // Replace changes every occurrence of the remote URL in the content,
                            // not just the tag it came from.
                            model.Content = model.Content.Replace(al[i].ToString(), reStr);
                        }
                    }
                }
            }

            if (Request.QueryString["id"] != null)
            {
                new JALRETEC.BLL.Jalretec_news().Update(model);
            }
            else
            {
                new JALRETEC.BLL.Jalretec_news().Add(model);
                ad.Addcount = ad.Addcount +1;//文章添加数量+1
                new JALRETEC.BLL.Jalretec_admin().Update(ad);
            }
            //保存tab
            string tab = this.txttab.Text.Trim();
            // Tags are saved on edits too. One trailing comma is removed, then each
            // comma-separated piece either bumps an existing tag through setTAB or is added with
            // count 1. Pieces are not trimmed, so "a, b" yields "a" and " b", and "a,,b" sends an
            // empty piece through the same steps.
            if (tab != "")
            {
                if (tab[tab.Length - 1] == ',')
                {
                    tab = tab.Substring(0, tab.Length - 1);
                }
                if (tab.IndexOf(",") != -1)
                {
                    string[] atab = tab.Split(',');
                    for (int i = 0; i < atab.Length; i++)
                    {
                        if (new JALRETEC.BLL.Jalretec_tab().isExist("tabName", atab[i]))
                        {
                            new JALRETEC.BLL.Jalretec_tab().setTAB(atab[i]);
                        }
                        else
                        {
                            JALRETEC.Model.Jalretec_tab mtab = new JALRETEC.Model.Jalretec_tab();
                            mtab.Ishot = 0;
                            mtab.tabName = atab[i];
                            mtab.count = 1;
                            new JALRETEC.BLL.Jalretec_tab().Add(mtab);
                        }
                    }
                }
                else
                {
                    if (new JALRETEC.BLL.Jalretec_tab().isExist("tabName", tab))
                    {
                        new JALRETEC.BLL.Jalretec_tab().setTAB(tab);
                    }
                    else
                    {
                        JALRETEC.Model.Jalretec_tab mtab = new JALRETEC.Model.Jalretec_tab();
                        mtab.Ishot = 0;
                        mtab.tabName = tab;
                        mtab.count = 1;
                        new JALRETEC.BLL.Jalretec_tab().Add(mtab);
                    }
                }
            }
            if (Request.QueryString["id"] != null)
            {
                // Reloads in edit mode for the same id, with a message giving how many images were
                // downloaded.
                Response.Write("<script>location.href='admin_newsadd.aspx?id=" + Request.QueryString["id"] + "&mes=修改成功,下载图片"+downcount+"张'</script>");
            }
            else
            {
                // Passes the saved category as tid so Page_Load preselects it for the next
                // article.
                Response.Write("<script>location.href='admin_newsadd.aspx?mes=添加成功,下载图片" + downcount + "张&tid=" + model.Ntype + "'</script>");
            }
        }
    }
}
