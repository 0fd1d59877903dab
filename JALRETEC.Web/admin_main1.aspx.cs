using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using JALRETEC.Model;
using JALRETEC.BLL;
using RZJ_Util;
using System.Data.SqlClient;
using System.Configuration;
using System.Management;

namespace JALRETEC.Web
{
    public class admin_main1: System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Literal SysInfo;
        protected System.Web.UI.WebControls.Literal lblCopyright;
        protected System.Web.UI.WebControls.Literal lblquanxian;
        protected System.Web.UI.WebControls.DataList myDL;
        protected System.Web.UI.WebControls.DataList logsDL;
        protected System.Web.UI.WebControls.Literal CopyRight;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This page does no cookie check of its own, so a request without aid throws here.
            int aid = int.Parse(Request.Cookies["aid"].Value);
            Model.Jalretec_admin model = new BLL.Jalretec_admin().GetModel(aid);
            string Copyright = System.Configuration.ConfigurationManager.AppSettings["Copyright"];
            this.SysInfo.Text += "新闻数：" + PageCountBLL.getCount("jalretec_news", "") + "，";
            this.SysInfo.Text += "关键字数：" + PageCountBLL.getCount("jalretec_key", "") + "，";
            this.SysInfo.Text += "标签数：" + PageCountBLL.getCount("jalretec_tab", "") + "，";
            // The link shows the count of messages with isread=0 next to the total.
            this.SysInfo.Text += "留言数：" + PageCountBLL.getCount("jalretec_message", "") + "&nbsp;<a href='admin_messageList.aspx'>[未读：" + PageCountBLL.getCount("jalretec_message", "isread=0") + "]</a>，";
            this.SysInfo.Text += "友情链接数：" + PageCountBLL.getCount("Jalretec_friendlink", "") + "，";
            this.SysInfo.Text += "单页数：" + PageCountBLL.getCount("Jalretec_page", "") + "，";
            this.SysInfo.Text += "投票数：" + PageCountBLL.getCount("Jalretec_vote", "") + "，";
            // Only admins with isdelete=0 are counted; soft-deleted admins stay in the table.
            this.SysInfo.Text += "管理员数：" + PageCountBLL.getCount("Jalretec_admin", "isdelete=0") + "，";
            string localurl = HttpContext.Current.Request.Url.Host;
            // This is the same MD5-of-host check used on the other pages; here it only sets the
            // status label.
            if(Util.getMD5("http://"+localurl+"123") == Copyright)
            {
                lblCopyright.Text = "已授权";
            }
            else
            {
                lblCopyright.Text = "未授权";
            }
            lblquanxian.Text = new BLL.Jalretec_safe().getQX(model.safe);
            CopyRight.Text = "<a href='http://www.vendor.example' target='_blank' style='color: Orange;text-decoration: none'>示例软件公司</a> &nbsp" + ConfigurationManager.AppSettings["Version"];
            // Both lists take page 1, ten rows, of non-deleted admins. They differ only in the
            // sort column, addcount here and lasttime below.
            myDL.DataSource = PageCountBLL.GetPageList("*", "jalretec_admin", "isdelete=0", "id", "addcount", false, "1", "10");
            myDL.DataBind();
            logsDL.DataSource = PageCountBLL.GetPageList("*", "jalretec_admin", "isdelete=0", "id", "lasttime", false, "1", "10");
            logsDL.DataBind();
        }
        /// <summary>
        /// Sums the Capacity of every Win32_PhysicalMemory instance via WMI, in bytes. For example,
        /// two modules of 4294967296 give 8589934592. If any value fails to parse, it returns 0 and
        /// drops the partial sum.
        /// </summary>
        public long GetPhysicalMemory()
        {

            ManagementObjectSearcher ManagementObjectSearcherObj = new ManagementObjectSearcher();
            ManagementObjectSearcherObj.Query = new SelectQuery("Win32_PhysicalMemory", "", new string[] { "Capacity" });
            ManagementObjectCollection ManagementObjectCollectionObj = ManagementObjectSearcherObj.Get();
            ManagementObjectCollection.ManagementObjectEnumerator enumerator = ManagementObjectCollectionObj.GetEnumerator();
            long total = 0;
            while (enumerator.MoveNext())
            {
                ManagementBaseObject ManagementBaseObjectObj = (ManagementBaseObject)enumerator.Current;
                // A null Capacity is skipped rather than counted.
                if (ManagementBaseObjectObj.Properties["Capacity"].Value != null)
                {
                    try
                    {
                        total += long.Parse(ManagementBaseObjectObj.Properties["Capacity"].Value.ToString());
                    }
                    catch
                    {
                        return 0;
                    }
                }
            }
            return total;
        }
    }
}
