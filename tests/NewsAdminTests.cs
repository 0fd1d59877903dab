/*
 * Covers the news back office: the category tree, publishing with tags and remote image download,
 * the article limit, and list filtering and deletion. It also covers per-editor rights, the static
 * home page and tag management. Each test signs in through the fixture and posts forms as a
 * browser would. It then checks both the returned HTML and rows read back with site.Sql.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    [Collection("site")]
    public class NewsAdminTests
    {
        private readonly SiteFixture site;

        public NewsAdminTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task CategoryTreeIsBuiltAndDeletedOnlyWhenEmpty()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_newTypeAdd.aspx");
            // ddltype -1 makes a top-level category.
            Assert.Contains("操作成功", await b.Post("/admin_newTypeAdd.aspx", page, "Submit", ("ddltype", "-1"), ("txttypename", "TreeParent")));
            string parent = site.Sql("select ID from jalretec_newType where typename='TreeParent'");
            page = await b.Get("/admin_newTypeAdd.aspx?fid=" + parent);
            // Opening the form with fid is expected to preselect that parent in the dropdown.
            Assert.Contains("<option selected=\"selected\" value=\"" + parent + "\">", page);
            await b.Post("/admin_newTypeAdd.aspx?fid=" + parent, page, "Submit", ("ddltype", parent), ("txttypename", "TreeChild"));
            string child = site.Sql("select ID from jalretec_newType where typename='TreeChild' and fid=" + parent);
            Assert.NotEqual("", child);
            // A child is expected to appear indented under its parent in the category dropdown.
            Assert.Contains("|一一TreeChild", await b.Get("/admin_newTypeAdd.aspx"));

            string list = await b.Get("/admin_newTypeList.aspx");
            // Deleting a category that still has children is refused.
            Assert.Contains("请先删除子分类", await b.PostBack("/admin_newTypeList.aspx", list, Browser.Target(list, "fid=" + parent + "'")));
            string children = await b.Get("/admin_newTypeList.aspx?fid=" + parent);
            Assert.Contains("TreeParent一共", children);
            string article = site.AddNews(int.Parse(child), "TreeArticle");
            // Deletion is soft: isdelete stays 0 while an article uses the category and becomes 1
            // once that article is gone.
            Assert.Contains("请先删除该分类下文章", await b.PostBack("/admin_newTypeList.aspx?fid=" + parent, children, Browser.Target(children, "fid=" + child + "'")));
            Assert.Equal("0", site.Sql("select isdelete from jalretec_newType where ID=" + child));
            site.Sql("delete from jalretec_news where ID=" + article);
            Assert.Contains("操作完成", await b.PostBack("/admin_newTypeList.aspx?fid=" + parent, children, Browser.Target(children, "fid=" + child + "'")));
            Assert.Equal("1", site.Sql("select isdelete from jalretec_newType where ID=" + child));
        }

        [Fact]
        public async Task ArticleIsPublishedWithTagsAndDownloadedImageThenEdited()
        {
            // The SQL dump is copied under a .png and a .txt name so the site can serve its own
            // "remote" images. Only the .png is expected to be downloaded.
            File.Copy(Path.Combine(site.Site, "App_Data", "jalretec.sql"), Path.Combine(site.Site, "remote.png"), true);
            File.Copy(Path.Combine(site.Site, "App_Data", "jalretec.sql"), Path.Combine(site.Site, "remote.txt"), true);
            Browser b = await site.Admin();
            string page = await b.Get("/admin_newsadd.aspx");
            // The mes query text is expected back HTML-encoded.
            Assert.Contains("1 &lt; 2", await b.Get("/admin_newsadd.aspx?mes=1 < 2"));
            string body = "<p>text<img src=\"http://127.0.0.1:" + site.Port + "/remote.png\" /><img src=\"http://127.0.0.1:" + site.Port + "/remote.txt\" /></p>";
            string answer = await b.Post("/admin_newsadd.aspx", page, "Submit", ("ddltype", "1"), ("txttitle", "PublishedStory"), ("txtcontent", body), ("txttab", "alpha,beta,"),
                ("txtauthor", "admin"), ("txtsource", "desk"), ("txtclickcount", "3"), ("txtaddtime", "2026-12-05 09:00:00"), ("chbhot", "on"), ("chbdown", "on"));
            // The answer reports one downloaded image and carries tid=1, the category just posted.
            Assert.Contains("添加成功,下载图片1张&tid=1", answer);
            string id = site.Sql("select ID from jalretec_news where Title='PublishedStory'");
            string content = site.Sql("select Content from jalretec_news where ID=" + id);
            // Downloaded images are expected in a folder named by the current day in yyyy-MM-dd
            // form.
            string folder = "/ueditor/net/upload/" + DateTime.Now.ToString("yyyy-MM-dd") + "/";
            Assert.Contains("<img src=\"" + folder, content);
            // The saved path runs from the folder prefix up to the closing quote of the src
            // attribute.
            string saved = content.Substring(content.IndexOf(folder)).Split('"')[0];
            Assert.True(File.Exists(site.Site + saved), saved);
            // The .txt image is not downloaded and keeps its remote address.
            Assert.Contains("/remote.txt", content);
            // Only the ticked hot box sets ishot; isred stays 0 and clickcount takes the posted 3.
            Assert.Equal("1|0|3", site.Sql("select ishot,isred,clickcount from jalretec_news where ID=" + id));
            // The trailing comma in "alpha,beta," adds no empty tag, and each new tag starts at a
            // count of 1.
            Assert.Equal("alpha|1\nbeta|1", site.Sql("select tabName,count1 from jalretec_tab where tabName in ('alpha','beta') order by tabName"));

            page = await b.Get("/admin_newsadd.aspx?id=" + id);
            Assert.Contains("value=\"PublishedStory\"", page);
            answer = await b.Post("/admin_newsadd.aspx?id=" + id, page, "Submit", ("ddltype", "2"), ("txttitle", "EditedStory"), ("txttab", "alpha"));
            Assert.Contains("修改成功", answer);
            // The edit post leaves chbhot out, so ishot is expected to fall back to 0.
            Assert.Equal("EditedStory|2|0", site.Sql("select Title,ntype,ishot from jalretec_news where ID=" + id));
            // Saving with alpha again counts it a second time, so alpha goes from 1 to 2.
            Assert.Equal("2", site.Sql("select count1 from jalretec_tab where tabName='alpha'"));
        }

        [Fact]
        public async Task FreeVersionPublishesAtMostFiftyArticles()
        {
            // A recursive CTE inserts 50 filler rows (ntype 99) to reach the limit. They are
            // deleted before the asserts so a failing assert cannot leave them behind for other
            // tests.
            site.Sql("with recursive n(i) as (select 1 union all select i+1 from n where i<50) insert into jalretec_news(Title,ntype,adduser) select 'Filler',99,1 from n");
            Browser b = await site.Admin();
            string page = await b.Get("/admin_newsadd.aspx");
            string answer = await b.Post("/admin_newsadd.aspx", page, "Submit", ("ddltype", "1"), ("txttitle", "OverLimit"), ("txtclickcount", "0"));
            site.Sql("delete from jalretec_news where ntype=99");
            Assert.Contains("免费版最多发布50个文章", answer);
            Assert.Equal("0", site.Sql("select count(1) from jalretec_news where Title='OverLimit'"));
        }

        [Fact]
        public async Task NewsListFiltersSearchesAndDeletes()
        {
            string a = site.AddNews(1, "ListedOne");
            string c = site.AddNews(2, "ListedTwo");
            Browser b = await site.Admin();
            string list = await b.Get("/admin_newslist.aspx");
            // Changing the category dropdown is a postback with __EVENTTARGET ddltype, expected to
            // redirect to ?tid=2.
            await b.Post("/admin_newslist.aspx", list, null, ("__EVENTTARGET", "ddltype"), ("__EVENTARGUMENT", ""), ("ddltype", "2"));
            Assert.EndsWith("/admin_newslist.aspx?tid=2", b.LastUrl);
            string filtered = await b.Get("/admin_newslist.aspx?tid=2");
            Assert.Contains("ListedTwo", filtered);
            Assert.DoesNotContain("ListedOne", filtered);

            // The ";drop" part is expected to be stripped, leaving "Listed" in the search box and
            // both articles matched.
            string found = await b.Get("/admin_newslist.aspx?key=Listed;drop");
            Assert.Contains("value=\"Listed\"", found);
            Assert.Contains("ListedOne", found);
            Assert.Contains("ListedTwo", found);
            Assert.Contains("删除成功", await b.PostBack("/admin_newslist.aspx?key=Listed", found, Browser.Target(found, "value='" + a + "'")));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_news where ID=" + a));
            Assert.Contains("没有选择任何数据", await b.Post("/admin_newslist.aspx", list, "btDelete"));
            Assert.Contains("操作完成", await b.Post("/admin_newslist.aspx", list, "btDelete", ("id", c)));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_news where ID=" + c));
        }

        /// <summary>
        /// Cuts the page from the row's checkbox value up to its closing &lt;/tr&gt;, so asserts
        /// see that one row. An id that is not on the page makes IndexOf give -1, and the calls
        /// then throw and fail the test.
        /// </summary>
        private static string Row(string page, string id)
        {
            int i = page.IndexOf("value='" + id + "'");
            return page.Substring(i, page.IndexOf("</tr>", i) - i);
        }

        [Fact]
        public async Task EditorSeesOnlyTheCategoriesAndLinksOfItsRights()
        {
            // Adds an editor with rights "110,112" and the third string as given. The test expects
            // it to see category 1 but not the picture category.
            string editor = site.AddAdmin("newsEditor", "110,112", ",a1,b1,");
            string other = site.AddNews(1, "OthersStory");
            string own = site.AddNews(2, "OwnStory", adduser: int.Parse(editor));
            string hidden = site.AddNews(2, "HiddenStory");
            Browser b = site.NewBrowser();
            await b.SignIn("newsEditor", "admin");
            string add = await b.Get("/admin_newsadd.aspx");
            Assert.Contains("value=\"1\">|一新闻动态", add);
            Assert.DoesNotContain("图片展示", add);
            string list = await b.Get("/admin_newslist.aspx?key=Story");
            Assert.Contains("admin_newsadd.aspx?id=" + other, Row(list, other));
            Assert.DoesNotContain("LinkButton1", Row(list, other));
            Assert.Contains("admin_newsadd.aspx?id=" + own, Row(list, own));
            // Both rows get an edit link, but only the editor's own article gets the LinkButton1
            // control.
            Assert.Contains("LinkButton1", Row(list, own));
            // HiddenStory shares category 2 with the editor's own article but was added by someone
            // else, and it is expected not to be listed.
            Assert.DoesNotContain("admin_newsadd.aspx?id=" + hidden, list);
            await b.Post("/admin_newslist.aspx?key=Story", list, "btDelete", ("id", other + "," + own));
            // Bulk-deleting both ids removes only the editor's own article; the other one remains.
            Assert.Equal(other, site.Sql("select group_concat(ID) from jalretec_news where ID in (" + other + "," + own + ")"));
        }

        [Fact]
        public async Task StaticHomePageIsWrittenFromTheSitesOwnAddress()
        {
            site.AddNews(1, "StaticStory");
            Browser b = await site.Admin();
            string list = await b.Get("/admin_newslist.aspx");
            // Button2 is expected to write index.htm from the current news.
            Assert.Contains("操作完成", await b.Post("/admin_newslist.aspx", list, "Button2"));
            Assert.Contains("StaticStory", File.ReadAllText(Path.Combine(site.Site, "index.htm")));
            // An unparsable addtime makes the next build report a home-page read failure, and
            // index.htm is expected to keep its earlier content.
            site.Sql("update jalretec_news set addtime='soon' where Title='StaticStory'");
            string answer = await b.Post("/admin_newslist.aspx", list, "Button2");
            site.Sql("delete from jalretec_news where Title='StaticStory'");
            Assert.Contains("首页读取失败", answer);
            Assert.Contains("StaticStory", File.ReadAllText(Path.Combine(site.Site, "index.htm")));
        }

        [Fact]
        public async Task TagsAreListedByUseRenamedAndDeleted()
        {
            site.Sql("insert into jalretec_tab(tabName,count1,ishot) values ('rareTag',1,0),('usedTag',900,0),('spareTag',2,0)");
            string used = site.Sql("select ID from jalretec_tab where tabName='usedTag'");
            string rare = site.Sql("select ID from jalretec_tab where tabName='rareTag'");
            string spare = site.Sql("select ID from jalretec_tab where tabName='spareTag'");
            Browser b = await site.Admin();
            string list = await b.Get("/admin_tabList.aspx");
            // Tags are expected to be ordered by use, so a count of 900 comes before a count of 1.
            Assert.True(list.IndexOf("usedTag") < list.IndexOf("rareTag"));

            string page = await b.Get("/admin_tab.aspx?id=" + used);
            Assert.Contains("标签名称不能为空", await b.Post("/admin_tab.aspx?id=" + used, page, "Submit", ("txttabname", "")));
            Assert.Contains("修改成功", await b.Post("/admin_tab.aspx?id=" + used, page, "Submit", ("txttabname", "hotTag"), ("CheckBox1", "on")));
            // Renaming keeps count1 at 900, and the ticked CheckBox1 sets ishot to 1.
            Assert.Equal("hotTag|900|1", site.Sql("select tabName,count1,ishot from jalretec_tab where ID=" + used));

            Assert.Contains("操作完成", await b.PostBack("/admin_tabList.aspx", list, Browser.Target(list, "value='" + rare + "'")));
            Assert.Contains("操作完成", await b.Post("/admin_tabList.aspx", list, "btDelete", ("id", used + "," + spare)));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_tab where ID in (" + used + "," + rare + "," + spare + ")"));
        }
    }
}
