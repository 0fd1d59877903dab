using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    /// <summary>
    /// All classes in the "site" collection share one SiteFixture and its database and run one
    /// after another. User names, titles and tags must therefore be unique across tests.
    /// </summary>
    [Collection("site")]
    public class AdminUsersTests
    {
        private readonly SiteFixture site;

        public AdminUsersTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Both password fields are given the same value, so only the name and password checks can
        /// refuse the form.
        /// </summary>
        private async Task<string> AddAdmin(Browser b, string name, string pwd)
        {
            string page = await b.Get("/admin_addAdmin.aspx");
            return await b.Post("/admin_addAdmin.aspx", page, "Submit", ("txtusername", name), ("txtPWD", pwd), ("txtPWD1", pwd), ("txtqq", "10001"), ("txtphone", "555"));
        }

        [Fact]
        public async Task NewAdministratorSignsInWithTheDefaultRights()
        {
            Browser b = await site.Admin();
            Assert.Contains("添加成功", await AddAdmin(b, "second", "pw2"));
            Assert.Contains("该用户名已经存在", await AddAdmin(b, "second", "other"));
            // A name of one space counts as empty.
            Assert.Contains("用户名不能为空", await AddAdmin(b, " ", "pw"));
            Assert.Contains("密码不能为空", await AddAdmin(b, "third", ""));
            // A refused form must write no row.
            Assert.Equal("0", site.Sql("select count(1) from jalretec_admin where userName='third'"));

            Browser second = site.NewBrowser();
            await second.SignIn("second", "pw2");
            Assert.EndsWith("/admin_manager.aspx", second.LastUrl);
            string menu = await second.Get("/admin_left.aspx");
            Assert.Contains("admin_newsadd.aspx", menu);
            Assert.Contains("admin_voteList.aspx", menu);
            // A new administrator gets the default rights: news and votes, but not managing
            // administrators or site settings.
            Assert.DoesNotContain("admin_addAdmin.aspx", menu);
            Assert.DoesNotContain("admin_systemConfig.aspx", menu);
        }

        [Fact]
        public async Task SoftDeletedAdministratorsLeaveTheListAndCannotSignIn()
        {
            Browser b = await site.Admin();
            await AddAdmin(b, "leaver1", "pw");
            await AddAdmin(b, "leaver2", "pw");
            string list = await b.Get("/admin_adminList.aspx");
            Assert.DoesNotContain("<td>admin</td>", list);
            string one = site.Sql("select ID from jalretec_admin where userName='leaver1'");
            string two = site.Sql("select ID from jalretec_admin where userName='leaver2'");
            // Deleting works three ways: the row's own link, the button with nothing ticked (a
            // message), and the button with an id.
            Assert.Contains("操作完成", await b.PostBack("/admin_adminList.aspx", list, Browser.Target(list, "value='" + one + "'")));
            Assert.Contains("没有选择任何数据", await b.Post("/admin_adminList.aspx", list, "btDelete"));
            Assert.Contains("操作完成", await b.Post("/admin_adminList.aspx", list, "btDelete", ("id", two)));
            // Deletion is soft: both rows remain with isdelete 1. site.Sql joins columns and
            // group_concat values with "|".
            Assert.Equal("1|1", site.Sql("select group_concat(isdelete,'|') from jalretec_admin where userName like 'leaver%'"));
            Assert.DoesNotContain("leaver", await b.Get("/admin_adminList.aspx"));
            Assert.Contains("用户名或密码错误", await site.NewBrowser().SignIn("leaver1", "pw"));
        }

        [Fact]
        public async Task ContactIsEditedForOneselfAndForAnother()
        {
            Browser b = await site.Admin();
            await AddAdmin(b, "contact", "pw");
            string id = site.Sql("select ID from jalretec_admin where userName='contact'");
            string page = await b.Get("/admin_editAdmin.aspx?id=" + id);
            // Shows the QQ value that AddAdmin filled in.
            Assert.Contains("value=\"10001\"", page);
            Assert.Contains("操作完成", await b.Post("/admin_editAdmin.aspx?id=" + id, page, "Submit", ("txtqq", "777"), ("txtphone", "888")));
            Assert.Equal("777|888", site.Sql("select QQ,Phone from jalretec_admin where ID=" + id));

            Browser own = site.NewBrowser();
            await own.SignIn("contact", "pw");
            // With no id the page edits the signed-in administrator.
            page = await own.Get("/admin_editAdmin.aspx");
            await own.Post("/admin_editAdmin.aspx", page, "Submit", ("txtqq", "999"), ("txtphone", "000"));
            Assert.Equal("999|000", site.Sql("select QQ,Phone from jalretec_admin where ID=" + id));
        }

        [Fact]
        public async Task PermissionsAreSavedAndNamedOnTheDashboard()
        {
            Browser b = await site.Admin();
            await AddAdmin(b, "limited", "pw");
            string id = site.Sql("select ID from jalretec_admin where userName='limited'");
            string page = await b.Get("/admin_editAdminQX.aspx?id=" + id);
            Assert.Contains("value='110' checked='true'", page);
            // By default right 110 is ticked and 111 is not.
            Assert.Contains("value='111' />", page);
            Assert.Contains("修改成功", await b.Post("/admin_editAdminQX.aspx?id=" + id, page, "Submit", ("csafe", "110,135")));
            Assert.Equal("110,135", site.Sql("select safe from jalretec_admin where ID=" + id));

            Browser limited = site.NewBrowser();
            await limited.SignIn("limited", "pw");
            // The dashboard names the rights in the order stored, 110 then 135.
            Assert.Contains("您的权限：添加文章，留言管理</p>", await limited.Get("/admin_main1.aspx"));
            Assert.DoesNotContain("admin_newslist.aspx", await limited.Get("/admin_left.aspx"));
        }

        [Fact]
        public async Task CategoryRightsChangeWhatTheArticleFormOffers()
        {
            Browser b = await site.Admin();
            await AddAdmin(b, "picturer", "pw");
            string id = site.Sql("select ID from jalretec_admin where userName='picturer'");
            string page = await b.Get("/admin_editAdminQX2.aspx?id=" + id);
            Assert.Contains("修改成功", await b.Post("/admin_editAdminQX2.aspx?id=" + id, page, "Submit", ("newssale", "a2,c2")));
            // Category rights are stored with a comma at both ends: "a2,c2" becomes ",a2,c2,".
            Assert.Equal(",a2,c2,", site.Sql("select NewsSale from jalretec_admin where ID=" + id));
            Assert.Contains("checked='true'  type='checkbox' value='a2'", await b.Get("/admin_editAdminQX2.aspx?id=" + id));

            Browser picturer = site.NewBrowser();
            await picturer.SignIn("picturer", "pw");
            string add = await picturer.Get("/admin_newsadd.aspx");
            Assert.Contains("value=\"2\">|一图片展示", add);
            Assert.DoesNotContain("新闻动态", add);
        }

        [Fact]
        public async Task OnlyAdministratorsWithTheListRightChangeOtherAdministrators()
        {
            Browser b = await site.Admin();
            // An administrator seeded this way signs in with the password "admin".
            string id = site.AddAdmin("plainEditor", "108,109,110");
            Browser editor = site.NewBrowser();
            await editor.SignIn("plainEditor", "admin");
            string rights = await b.Get("/admin_editAdminQX.aspx?id=" + id);
            // The form is fetched by the full administrator and posted by the editor. The refusal
            // must therefore come from a server check, not from a missing form.
            Assert.Contains("没有权限", await editor.Post("/admin_editAdminQX.aspx?id=" + id, rights, "Submit", ("csafe", "all")));
            Assert.Equal("108,109,110", site.Sql("select safe from jalretec_admin where ID=" + id));
            string pwd = await b.Get("/admin_updatePwd.aspx?id=1");
            Assert.Contains("没有权限", await editor.Post("/admin_updatePwd.aspx?id=1", pwd, "Submit", ("txtpwd4", "taken"), ("txtpwd5", "taken")));
            // The seeded password hash must stay as it was.
            Assert.Equal("21232f297a57a5a743894a0e4a801fc3", site.Sql("select Pwd from jalretec_admin where ID=1"));
        }

        [Fact]
        public async Task PasswordsChangeOnlyWithTheRightOldOne()
        {
            Browser b = await site.Admin();
            await AddAdmin(b, "pwuser", "old");
            string id = site.Sql("select ID from jalretec_admin where userName='pwuser'");
            Browser own = site.NewBrowser();
            await own.SignIn("pwuser", "old");
            string page = await own.Get("/admin_updatePwd.aspx");
            Assert.Contains("原始密码不正确", await own.Post("/admin_updatePwd.aspx", page, "Submit", ("txtpwd1", "bad"), ("txtpwd2", "new"), ("txtpwd3", "new")));
            Assert.Contains("操作完成", await own.Post("/admin_updatePwd.aspx", page, "Submit", ("txtpwd1", "old"), ("txtpwd2", "new"), ("txtpwd3", "new")));
            // After the change the old password no longer signs in.
            Assert.Contains("用户名或密码错误", await site.NewBrowser().SignIn("pwuser", "old"));

            page = await b.Get("/admin_updatePwd.aspx?id=" + id);
            // Editing another administrator's password shows the td2 fields. They take
            // txtpwd4/txtpwd5 and no old password.
            Assert.Contains("id=\"td2\" style=\"display:block\"", page);
            await b.Post("/admin_updatePwd.aspx?id=" + id, page, "Submit", ("txtpwd4", "reset"), ("txtpwd5", "reset"));
            Browser again = site.NewBrowser();
            await again.SignIn("pwuser", "reset");
            Assert.EndsWith("/admin_manager.aspx", again.LastUrl);
        }

        [Fact]
        public async Task SettingsAreCheckedSavedAndShownAtOnce()
        {
            Browser b = await site.Admin();
            Assert.Contains("JALRETEC CMS", await b.Get("/index.aspx"));
            string page = await b.Get("/admin_systemConfig.aspx");
            (string, string)[] fields = { ("txtWebname", "Renamed Site"), ("txtDoname", "http://127.0.0.1:" + site.Port + "/"), ("txtDowncopyright", "New Copyright"), ("chbisRewrite", "on"), ("ddlwaterposition", "2") };
            Assert.Contains("logo图片位置不能为空", await b.Post("/admin_systemConfig.aspx", page, "Submit", fields[0], ("txtlogo", ""), ("txtWaterurl", "/w.gif")));
            Assert.Contains("水印图片位置不能为空", await b.Post("/admin_systemConfig.aspx", page, "Submit", fields[0], ("txtlogo", "/l.gif"), ("txtWaterurl", "")));
            Assert.Contains("修改成功", await b.Post("/admin_systemConfig.aspx", page, "Submit", fields[0], fields[1], fields[2], fields[3], fields[4], ("txtlogo", "/l.gif"), ("txtWaterurl", "/w.gif")));
            // The trailing "/" of the entered address is not stored, and the "on" checkbox is
            // stored as 1.
            Assert.Equal("http://127.0.0.1:" + site.Port + "|1|2", site.Sql("select Doname,isRewrite,waterposition from jalretec_sysconfig"));
            string home = await b.Get("/index.aspx");
            Assert.Contains("Renamed Site", home);
            Assert.Contains("New Copyright", home);
            Assert.Contains("<option selected=\"selected\" value=\"2\">", await b.Get("/admin_systemConfig.aspx"));
        }
    }
}
