/*
 * Lists news articles for the admin, with paging, a category or title filter, per-row edit and
 * delete rights and single or bulk delete. A button also saves the home page as a static file.
 * Each request checks the "aid" cookie and loads that admin, which both ItemDataBound and
 * canDelete read. On the first request the category dropdown is built depth-first from nt, the
 * WHERE clause comes from "tid" or "key", and PageCountBLL supplies the row count and the
 * requested page. GetHtml fetches a page over HTTP, and SaveWebFile resumes a download into an
 * existing file.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using JALRETEC.BLL;
using JALRETEC.Model;
using System.Web.UI;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace JALRETEC.Web
{
    public class admin_NewsList : System.Web.UI.Page
    {
        protected HtmlForm myForm;
        protected DropDownList ddltype;
        protected TextBox txttitle;
        protected Button Button2;
        protected Label lblinfo;
        protected DataGrid MyDataGrid;
        protected Wuqi.Webdiyer.AspNetPager AspNetPager2;
        protected Button btDelete;

        public JALRETEC.Model.Jalretec_admin admin = new JALRETEC.Model.Jalretec_admin();
        /// <summary>
        /// Filled only on the first request, so getTypeName finds nothing and returns "" on
        /// postbacks.
        /// </summary>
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
            if (!this.Page.IsPostBack)
            {
                int nowpage = 1;
                // The page number comes from the query string; a non-numeric value makes int.Parse
                // throw.
                if (Request.QueryString["page"] != null)
                {
                    nowpage = int.Parse(Request.QueryString["page"]);
                }
                nt = new JALRETEC.BLL.Jalretec_newType().GetModelList("isdelete=0");  //取出所有分类
                //最外层做上标记
                this.ddltype.Items.Add(new ListItem("请选择分类", "-1"));
                //用一个循环遍线出所有的数据，（只取出isdelete=0的数据)
                for (int i = 0; i < nt.Count; i++)
                {
                    if (nt[i].Fid == -1)
                    {
                        ListItem fItem = new ListItem("|一" + nt[i].typename, nt[i].ID.ToString());
                            this.ddltype.Items.Add(fItem);
                            addCType(nt[i].ID, nt[i].typename, nt[i]);
                    }
                }
                string sqlWhere = "";
                // tid wins over key and the two filters are never combined; with neither, the
                // empty clause lists all articles.
                if (Request.QueryString["tid"] != null)
                {
                    int fid=int.Parse(Request.QueryString["tid"]);
                    sqlWhere="ntype="+fid;
                    this.ddltype.SelectedValue = Request.QueryString["tid"];
                }
                else
                {
                    if (Request.QueryString["key"] != null)
                    {
                        string keystr = RZJ_Util.Util.Filter_sql(Request.QueryString["key"]);
                        // After Filter_sql, each single quote is doubled so the keyword stays
                        // inside the SQL string literal; the % on both sides matches titles
                        // containing it anywhere.
                        sqlWhere = "title like '%" + keystr.Replace("'", "''") + "%'";
                        this.txttitle.Text = keystr;
                    }
                }
                // RecordCount is set before the label reads PageCount and PageSize, so the summary
                // reflects the current filter.
                this.AspNetPager2.RecordCount = PageCountBLL.getCount("jalretec_news", sqlWhere);
                this.lblinfo.Text = "一共<font color='red'>" + this.AspNetPager2.RecordCount + "</font>个文章,每页显示<font color='red'>" + this.AspNetPager2.PageSize + "</font>个,共<font color='red'>" + this.AspNetPager2.PageCount + "</font>页,当前第<font color='red'>" + nowpage + "</font>页";
                this.MyDataGrid.DataSource = PageCountBLL.GetPageList("*", "jalretec_news", sqlWhere, "id", "id", false, nowpage.ToString(), this.AspNetPager2.PageSize.ToString());
                this.MyDataGrid.DataBind();
            }
        }
        /// <summary>
        /// Linear search of nt by ID; an ID that is not found, or an empty nt, gives "".
        /// </summary>
        public string getTypeName(int id)
        {
            for (int i = 0; i < nt.Count; i++)
            {
                if (nt[i].ID == id)
                {
                    return nt[i].typename;
                }
            }
            return "";
        }
        /// <summary>
        /// Same recursive indent as the other category lists, but without a permission check, so
        /// every category reachable from a top-level one is listed.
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
                    ListItem fItem = new ListItem("|一" + sub + nt[i].typename, nt[i].ID.ToString());
                        this.ddltype.Items.Add(fItem);
                        addCType(nt[i].ID, sub + nt[i].typename, nt[i]);
                }
            }
        }
        protected void MyDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only data rows are decorated and checked; header, footer and pager rows are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                // The row's background colour is saved in a script variable named color and
                // restored on mouseout.
                e.Item.Attributes.Add("onmouseover", "color=this.style.backgroundColor;this.style.backgroundColor='#E7ECF0'");
                e.Item.Attributes.Add("onmouseout", "this.style.backgroundColor=color");

                //取出添加用户和所属栏目
                string adduser=(e.Item.FindControl("lbladduser") as Label).Text;
                string newstype = (e.Item.FindControl("lblntype") as Label).Text;
                // Edit shows for NewsSale ",b{type},", for safe "all", or when the admin wrote the
                // row; delete uses ",c{type}," instead. With NewsSale ",b5," an admin sees edit
                // but not delete on type-5 rows written by others.
                if (admin.NewsSale.IndexOf(",b" + newstype + ",") != -1 || admin.safe == "all" || admin.ID.ToString()==adduser)
                {
                    (e.Item.FindControl("HyperLink1") as HyperLink).Visible = true;
                }
                if (admin.NewsSale.IndexOf(",c" + newstype + ",") != -1 || admin.safe == "all" || admin.ID.ToString() == adduser)
                {
                    (e.Item.FindControl("LinkButton1") as LinkButton).Visible = true;
                }
            }
        }

        protected void ddltype_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.ddltype.SelectedValue == "-1")
            {
                // Filtering redirects instead of rebinding, so the list starts again on page 1
                // with the new tid.
                Response.Redirect("admin_newslist.aspx");
            }
            else
            {
                Response.Redirect("admin_newslist.aspx?tid=" + ddltype.SelectedValue);
            }
        }

        protected void MyDataGrid_DeleteCommand(object source, DataGridCommandEventArgs e)
        {
            // DataKeys is indexed by the row's position, which gives the article id of the clicked
            // row.
            int id = int.Parse(this.MyDataGrid.DataKeys[e.Item.ItemIndex].ToString());
            // Repeats the rule that decided the delete link's visibility, using the stored record
            // rather than the row's labels.
            if (!canDelete(id))
            {
                Response.Write("<script>alert('没有权限！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            new JALRETEC.BLL.Jalretec_news().Delete(id);
            Response.Write("<script>alert('删除成功！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
        }

        /// <summary>
        /// 删除权限：与列表中显示删除按钮的条件相同
        /// </summary>
        private bool canDelete(int id)
        {
            JALRETEC.Model.Jalretec_news news = new JALRETEC.BLL.Jalretec_news().GetModel(id);
            // A null record gives false, so such ids are not deleted.
            return news != null && (admin.NewsSale.IndexOf(",c" + news.Ntype + ",") != -1 || admin.safe == "all" || admin.ID == news.Adduser);
        }

        protected void btDelete_OnClick(object sender, System.EventArgs e)
        {
            // Checkboxes sharing the form name "id" arrive as one comma-separated string. Empty
            // pieces and ids that fail canDelete are skipped without notice, and a non-numeric
            // piece makes int.Parse throw.
            string IDList = Request.Form["id"];
            if (string.IsNullOrEmpty(IDList))
            {
                Response.Write("<script>alert('没有选择任何数据！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
            else
            {
                string[] id = IDList.Split(',');
                for (int i = 0; i < id.Length; i++)
                {
                    if (id[i] != "" && canDelete(int.Parse(id[i])))
                    {
                        new JALRETEC.BLL.Jalretec_news().Delete(int.Parse(id[i]));
                    }
                }
                Response.Write("<script>alert('操作完成！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(Request.Url.AbsoluteUri) + "'</script>");
            }
        }

        protected void Button2_Click(object sender, System.EventArgs e)
        {
            // Builds the home page URL from Doname of the cached sysconfig record 1.
            string code=GetHtml(new JALRETEC.BLL.Jalretec_sysconfig().GetModelByCache(1).Doname + "/index.aspx", "utf-8");
            // GetHtml returns "" on any failure, so an empty result counts as a failed read and
            // index.htm is left as it was.
            if (code == "")
            {
                Response.Write("<script>alert('首页读取失败！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
                return;
            }
            // File.Create replaces any existing index.htm, and the StreamWriter with Encoding.UTF8
            // writes a byte-order mark first.
            FileStream filestream =System.IO.File.Create(Server.MapPath("~/index.htm"));
            StreamWriter textwrite=new StreamWriter(filestream,System.Text.Encoding.UTF8);
            textwrite.Write(code);
            textwrite.Close();
            filestream.Close();
            Response.Write("<script>alert('操作完成！');location.href='" + System.Web.HttpUtility.JavaScriptStringEncode(this.Request.Url.AbsoluteUri) + "'</script>");
        }
         /// <summary> 
        /// 获取页面内容 
        /// </summary> 
        public static string GetHtml(string url, string charSet) 
        { 
            // Every exception from the request, the response or decoding is swallowed, which
            // leaves this empty string as the result.
            string html = string.Empty; 
  
            try 
            { 
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url); 
                request.Timeout = 60000; 
                request.Headers.Set("Pragma", "no-cache"); 
                Stream streamReceive = ((HttpWebResponse)request.GetResponse()).GetResponseStream(); 
                Encoding encoding = Encoding.Default; 
                // Decodes with Encoding.Default unless charSet names a different encoding; an
                // unknown charSet throws inside the try and so yields "".
                if (!string.IsNullOrEmpty(charSet) && Encoding.GetEncoding(charSet) != Encoding.Default) 
                    encoding = Encoding.GetEncoding(charSet); 
                using (StreamReader streamReader = new StreamReader(streamReceive, encoding)) 
                    html = streamReader.ReadToEnd(); 
            } 
            catch (Exception) 
            { 
            } 
            return html; 
        } 
        /// <summary> 
        /// 获取远程文件，支持断点续传 
        /// </summary> 
        /// <param name="url">要下载文件的路径</param> 
        /// <param name="SavePath">文件存储路径</param> 
        public static void SaveWebFile(string url, string SavePath) 
        { 
            long StartPosition = 0; // 上次下载的文件起始位置 
            int iBufferSize = 1024*8; //设置缓冲区大小 8KB
            FileStream fs; 
            if (System.IO.File.Exists(SavePath)) //如果已经存在则说明已经下载，继续下载 
            { 
                fs = System.IO.File.OpenWrite(SavePath);  //打开下载文件 
                StartPosition = fs.Length;       //获取下载文件长度 
                // OpenWrite starts at position 0, so seeking by the file length from Current moves
                // to the end, where the remaining bytes are appended.
                fs.Seek(StartPosition, SeekOrigin.Current);//移动文件流中的当前指针 
            } 
            else//为初次下载 
            { 
                fs = new FileStream(SavePath, FileMode.OpenOrCreate, FileAccess.Write);//创建一个新文件 
            } 
  
            HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(url); 
            HttpWebResponse myResponse = null; 
            if (StartPosition > 0) 
            { 
                // Asks the server to send bytes from StartPosition onward, so the response holds
                // only the part not yet on disk; the offset is cast to int.
                myRequest.AddRange((int)StartPosition);    //设置Range值,与上面的writer.Seek用意相同,是为了定义远程文件读取位置 
            } 
            try 
            { 
                myResponse = (HttpWebResponse)myRequest.GetResponse(); 
            } 
            catch (WebException) 
            { 
                // A failed request closes the file and returns without reporting the error.
                if (fs != null) fs.Close(); 
                if (myResponse != null) myResponse.Close(); 
                return;
            } 
            Stream stream = myResponse.GetResponseStream();    // 从服务端返回的流,这是文件的一部分
            byte[] btArray = new byte[iBufferSize]; 
            int iTotalSize = btArray.Length;
            int iCurSize = iBufferSize; 
            // Copies the response in chunks until Read returns 0 at end of stream; each write uses
            // the count actually read, which can be less than the buffer.
            while (true) 
            { 
                iCurSize = stream.Read(btArray, 0, iTotalSize); 
                if (0 == iCurSize)  //已经读取完毕 
                { 
                    break; 
                } 
                fs.Write(btArray, 0, iCurSize); //将读取流写入到下载文件
            } 
            fs.Close();   
            myResponse.Close(); 
            stream.Close();   

        }
    }
}
