// Stand-in for Wuqi.Webdiyer.AspNetPager, the maker's paging control (not served by any registry):
// RecordCount, PageSize and PageCount, rendered as page links that keep the query string and set page=N.
namespace Wuqi.Webdiyer
{
	using System;
	using System.Collections.Specialized;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;

	public class AspNetPager : WebControl
	{
		public int RecordCount
		{
			get { object o = this.ViewState["RecordCount"]; return (o == null) ? 0 : (int)o; }
			set { this.ViewState["RecordCount"] = value; }
		}

		public int PageSize
		{
			get { object o = this.ViewState["PageSize"]; return (o == null) ? 10 : (int)o; }
			set { this.ViewState["PageSize"] = value; }
		}

		public int PageCount
		{
			get { return (this.RecordCount + this.PageSize - 1) / this.PageSize; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			NameValueCollection query = HttpUtility.ParseQueryString(this.Page.Request.Url.Query);
			int current;
			int.TryParse(query["page"], out current);
			current = Math.Max(current, 1);
			writer.Write("<div class=\"pager\">");
			for (int i = 1; i <= this.PageCount; i++)
			{
				query["page"] = i.ToString();
				if (i == current)
				{
					writer.Write("<span>" + i + "</span> ");
				}
				else
				{
					writer.Write("<a href=\"" + this.Page.Request.Path + "?" + HttpUtility.HtmlAttributeEncode(query.ToString()) + "\">" + i + "</a> ");
				}
			}
			writer.Write("</div>");
		}
	}
}
