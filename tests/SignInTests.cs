/*
 * Drives the admin sign-in page through a Browser against the shared SiteFixture server. It checks
 * the result in the returned HTML, the final URL after redirects, the aid cookie and, where
 * needed, the database. All tests share one running site and database, so accounts added here
 * (forgetful, editor1, busy100 to busy110) stay for later tests, and each test uses its own names.
 */
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    [Collection("site")]
    public class SignInTests
    {
        private readonly SiteFixture site;

        public SignInTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task AdminSignsInToTheConsoleAndSignsOut()
        {
            Browser b = site.NewBrowser();
            // SignIn follows the server's redirect, so LastUrl holds the console page's URL rather
            // than the login page's.
            string page = await b.SignIn("admin", "admin");
            Assert.EndsWith("/admin_manager.aspx", b.LastUrl);
            Assert.Contains("admin_left.aspx", page);
            Assert.Contains("admin，欢迎回来", await b.Get("/admin_top.aspx"));
            string menu = await b.Get("/admin_left.aspx");
            Assert.Contains("admin_newsadd.aspx", menu);
            Assert.Contains("admin_systemConfig.aspx", menu);
            string dashboard = await b.Get("/admin_main1.aspx");
            Assert.Contains("未授权", dashboard);
            Assert.Contains("系统设置，", dashboard);

            await b.Get("/admin_exit.aspx");
            Assert.EndsWith("/admin_login.aspx", b.LastUrl);
            // The check passes whether sign-out removes aid or leaves it empty.
            Assert.True(string.IsNullOrEmpty(b.Cookie("aid")));
        }

        [Fact]
        public async Task WrongPasswordsAreCountedUntilTheFifthLocksOut()
        {
            site.AddAdmin("forgetful", "110");
            Browser b = site.NewBrowser();
            for (int i = 1; i <= 5; i++)
            {
                // The message carries the running count, so the i-th wrong password must report
                // exactly i.
                Assert.Contains("用户名或密码错误,已经输错" + i + "次", await b.SignIn("forgetful", "wrong"));
            }
            // The sixth try uses the right password and is still refused. A new Browser with no
            // cookies is refused too, so the lock is not held in this browser's cookies.
            Assert.Contains("您已经连续输错五次", await b.SignIn("forgetful", "admin"));
            Assert.Null(b.Cookie("aid"));
            Browser fresh = site.NewBrowser();
            Assert.Contains("您已经连续输错五次", await fresh.SignIn("forgetful", "admin"));
            Assert.Null(fresh.Cookie("aid"));
        }

        [Fact]
        public async Task EmptyNameOrPasswordIsRefused()
        {
            Browser b = site.NewBrowser();
            // A name of a single space counts as empty.
            Assert.Contains("用户名不能为空", await b.SignIn(" ", "admin"));
            Assert.Contains("密码不能为空", await b.SignIn("admin", ""));
            Assert.Null(b.Cookie("aid"));
        }

        [Fact]
        public async Task AdminPagesRunOnlyForTheSignedInAdmin()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_pageAdd.aspx");
            await b.Get("/admin_exit.aspx");
            // The form is posted with hidden fields taken before signing out. The answer is the
            // redirect-to-login script, and the count query shows that no page row was written.
            Assert.Contains("window.parent.location.href='/admin_login.aspx'", await b.Post("/admin_pageAdd.aspx", page, "Submit", ("txtTitle", "AfterExit"), ("txtintro", "i"), ("txtcontent", "c")));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_page where Title='AfterExit'"));

            Browser cookieOnly = site.NewBrowser();
            // A hand-made aid cookie with no real sign-in opens none of these pages; each answers
            // with nothing but the redirect script.
            cookieOnly.Cookies.Add(new System.Uri("http://127.0.0.1:" + site.Port), new System.Net.Cookie("aid", "1"));
            foreach (string path in new[] { "/admin_adminList.aspx", "/admin_linkAdd.aspx", "/admin_top.aspx", "/admin_left.aspx", "/admin_main1.aspx" })
            {
                Assert.Equal("<script>window.parent.location.href='/admin_login.aspx'</script>", await cookieOnly.Get(path));
            }
            // The errstr query value is echoed HTML-encoded, so "<" comes back as &lt;.
            Assert.Contains("1 &lt; 2！", await cookieOnly.Get("/admin_login.aspx?errstr=1 < 2"));
        }

        [Fact]
        public async Task MenuShowsOnlyThePagesOfTheAdminsPermissions()
        {
            // The safe list "110,112" grants only the article add and list pages, so both the menu
            // and the permission line name just those two.
            site.AddAdmin("editor1", "110,112");
            Browser b = site.NewBrowser();
            await b.SignIn("editor1", "admin");
            string menu = await b.Get("/admin_left.aspx");
            Assert.Contains("admin_newsadd.aspx", menu);
            Assert.Contains("admin_newslist.aspx", menu);
            Assert.DoesNotContain("admin_systemConfig.aspx", menu);
            Assert.DoesNotContain("admin_addAdmin.aspx", menu);
            Assert.Contains("您的权限：添加文章，文章列表</p>", await b.Get("/admin_main1.aspx"));
        }

        [Fact]
        public async Task DashboardListsTheTenMostActiveAdministratorsFirst()
        {
            for (int i = 100; i <= 110; i++)
            {
                // This adds eleven admins with addcount 100 to 110. The dashboard ranks admins by
                // addcount descending and shows ten, so busy110 comes before busy109 and busy100,
                // the lowest, drops out.
                site.AddAdmin("busy" + i, "all", ",", i);
            }
            Browser b = site.NewBrowser();
            await b.SignIn("admin", "admin");
            string dashboard = await b.Get("/admin_main1.aspx");
            Assert.True(dashboard.IndexOf("busy110：110 篇") < dashboard.IndexOf("busy109：109 篇"));
            Assert.Contains("busy101：101 篇", dashboard);
            Assert.DoesNotContain("busy100", dashboard);
        }
    }
}
