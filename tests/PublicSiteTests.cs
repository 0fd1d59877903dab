/*
 * Checks the visitor pages with fresh, signed-out browsers. The home page lists news and friend
 * links with HTML encoding, and category lists page newest first. Articles open by query id or by
 * their html address, and the message form refuses a wrong check code.
 */
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    [Collection("site")]
    public class PublicSiteTests
    {
        private readonly SiteFixture site;

        public PublicSiteTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task HomePageShowsLatestAndHotNewsAndFriendLinks()
        {
            string id = site.AddNews(1, "HomeStory", 1);
            string qa = site.AddNews(1, "Q&A", 1);
            site.Sql("insert into jalretec_friendlink(WebName,url,QQ,Addtime,Intro,adtype,orderindex) values ('FriendSite','http://friend.example','','','',2,5),('Tom & Jerry','http://tj.example/?a=1&b=2','','','',2,4)");
            string home = await site.NewBrowser().Get("/");
            Assert.Contains("href='news_" + id + ".html'>HomeStory</a>", home);
            Assert.Contains("<li><a target='_blank' href='news_" + id + ".html'>HomeStory</a></li>", home);
            Assert.Contains("title='FriendSite'>FriendSite</a>", home);
            // Ampersands in titles, link names and URLs are expected encoded as &amp;.
            Assert.Contains("href='news_" + qa + ".html'>Q&amp;A</a>", home);
            Assert.Contains("<a href='http://tj.example/?a=1&amp;b=2' target='_blank' title='Tom &amp; Jerry'>Tom &amp; Jerry</a>", home);
            Assert.Contains("Powered by", home);
        }

        [Fact]
        public async Task CategoryListPagesNewestFirst()
        {
            // The category is inserted with the fixed ID 60 so the test can address it directly.
            site.Sql("insert into jalretec_newType(ID,fid,typename,Title,Keywords,Description,isdelete) values (60,-1,'PagedType','','','',0)");
            for (int i = 1; i <= 12; i++)
            {
                site.AddNews(60, "Paged" + i.ToString("00"), 0);
            }
            Browser b = site.NewBrowser();
            // With twelve articles listed newest first, page 1 holds ten of them, Paged12 down to
            // Paged03.
            string first = await b.Get("/newList.aspx?type=60");
            Assert.Contains("<h2>PagedType</h2>", first);
            Assert.Contains("Paged12", first);
            Assert.Contains("Paged03", first);
            Assert.DoesNotContain("Paged02", first);
            Assert.Contains("/newList.aspx?type=60&amp;page=2", first);
            // Page 2 is read through imgList.aspx and holds the remaining Paged02 and Paged01,
            // with images named after the titles.
            string second = await b.Get("/imgList.aspx?type=60&page=2");
            Assert.Contains("<img src=\"/img/Paged02.jpg\"", second);
            Assert.Contains("Paged01", second);
            Assert.DoesNotContain("Paged03", second);
        }

        [Fact]
        public async Task ArticleOpensByIdAndByItsHtmlAddress()
        {
            string id = site.AddNews(1, "ShownStory & Co", 0);
            Browser b = site.NewBrowser();
            foreach (string path in new[] { "/shownews.aspx?id=" + id, "/news_" + id + ".html" })
            {
                string page = await b.Get(path);
                Assert.Contains("<h2>ShownStory &amp; Co</h2>", page);
                Assert.Contains("作者：writer　来源：desk", page);
                // The body is expected unencoded, unlike the title, which shows &amp;.
                Assert.Contains("<p>body of ShownStory & Co</p>", page);
            }
        }

        [Fact]
        public async Task MessageWithAWrongCodeIsRefusedAndNotStored()
        {
            Browser b = site.NewBrowser();
            string page = await b.Get("/message.aspx?from=O'Brien");
            Assert.Contains("CheckCode.aspx", page);
            // Fetching the image stores a code in session. "!!!!" cannot match, since ! is not in
            // the code alphabet.
            await b.Get("/CheckCode.aspx");
            string count = site.Sql("select count(1) from jalretec_message");
            string answer = await b.Post("/message.aspx?from=O'Brien", page, "Button1", ("txtusername", "Guest"), ("txtphone", "1"), ("txtqq", "2"), ("txtcontent", "hello"), ("txtNumber", "!!!!"));
            Assert.Contains("验证码不正确", answer);
            Assert.Contains("location.href='http://127.0.0.1:" + site.Port + "/message.aspx?from=O\\u0027Brien'", answer);
            // The message count must not change after the refusal.
            Assert.Equal(count, site.Sql("select count(1) from jalretec_message"));
        }
    }
}
