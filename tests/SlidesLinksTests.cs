/*
 * Exercises the admin pages for slides, link categories, friendly links and keywords through
 * Browser, and checks each change in the database with site.Sql. Each test adds rows by posting
 * forms and edits them through the same page with ?id=. It deletes them with a per-row link-button
 * postback and with the batch delete button, whose selected IDs travel in the id field as a comma
 * list. Rows get test-specific names, so the counts are not upset by other tests sharing the
 * database.
 */
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    [Collection("site")]
    public class SlidesLinksTests
    {
        private readonly SiteFixture site;

        public SlidesLinksTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task SlidesAreAddedEditedListedAndDeleted()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_ad.aspx");
            foreach (string title in new[] { "SlideOne", "SlideTwo", "SlideThree" })
            {
                // All three posts reuse the hidden fields from the single GET above, yet each
                // creates its own slide.
                Assert.Contains("操作成功", await b.Post("/admin_ad.aspx", page, "Submit", ("ddltype", "1"), ("txttitle", title), ("txturl", "/u"), ("txtimg", "/s.jpg")));
            }
            string one = site.Sql("select ID from jalretec_ads where title='SlideOne'");
            page = await b.Get("/admin_ad.aspx?id=" + one);
            Assert.Contains("value=\"SlideOne\"", page);
            await b.Post("/admin_ad.aspx?id=" + one, page, "Submit", ("ddltype", "1"), ("txttitle", "SlideFirst"), ("txturl", "/v"), ("txtimg", "/t.jpg"));
            // sqlite3 joins the four columns with "|", so one comparison checks title, url, image
            // and type together.
            Assert.Equal("SlideFirst|/v|/t.jpg|1", site.Sql("select title,url,imgurl,adtype from jalretec_ads where ID=" + one));

            string list = await b.Get("/admin_adList.aspx?type=1");
            Assert.Contains("SlideFirst", list);
            // The marker value='ID' locates that slide's row, and the first postback link after it
            // is the one fired.
            Assert.Contains("操作完成", await b.PostBack("/admin_adList.aspx?type=1", list, Browser.Target(list, "value='" + one + "'")));
            // Batch delete with no id field is refused with the nothing-selected message.
            Assert.Contains("没有选择任何数据", await b.Post("/admin_adList.aspx?type=1", list, "btDelete"));
            // group_concat gives the two remaining IDs as a comma list, the form the id field
            // takes.
            string rest = site.Sql("select group_concat(ID) from jalretec_ads where title in ('SlideTwo','SlideThree')");
            await b.Post("/admin_adList.aspx?type=1", list, "btDelete", ("id", rest));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_ads where title like 'Slide%'"));
        }

        [Fact]
        public async Task CategoriesAreCountedAndDeletedWithTheirRows()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_otherTypeAdd.aspx?type=2&mode=1");
            Assert.Contains("<h3>添加链接分类</h3>", page);
            Assert.Contains("分类名不能为空", await b.Post("/admin_otherTypeAdd.aspx?type=2&mode=1", page, "Submit", ("txttypename", " ")));
            Assert.Contains("操作成功", await b.Post("/admin_otherTypeAdd.aspx?type=2&mode=1", page, "Submit", ("txttypename", "PartnerLinks")));
            // The lookup relies on the new link category being stored with isdelete 2.
            string cat = site.Sql("select ID from jalretec_adtype where typename='PartnerLinks' and isdelete=2");
            page = await b.Get("/admin_otherTypeAdd.aspx?type=2&id=" + cat + "&if=1");
            // Saving an edit with if=1 answers with a script that reloads the parent page.
            Assert.Contains("parent.location.reload", await b.Post("/admin_otherTypeAdd.aspx?type=2&id=" + cat + "&if=1", page, "Submit", ("txttypename", "Partners")));
            // Two links are inserted directly into the category, so the list shows a count of 2
            // and deleting the category can be checked against them.
            site.Sql("insert into jalretec_friendlink(WebName,url,QQ,Addtime,Intro,adtype,orderindex) values ('p1','u','','','', " + cat + ",0),('p2','u','','','', " + cat + ",0)");
            // type=1 lists the other kind of category, which must not show this one.
            Assert.DoesNotContain("Partners", await b.Get("/admin_otherTypeList.aspx?type=1"));
            string list = await b.Get("/admin_otherTypeList.aspx?type=2");
            Assert.Contains("<td>Partners</td><td>2</td>", list);
            Assert.Contains("操作完成", await b.PostBack("/admin_otherTypeList.aspx?type=2", list, Browser.Target(list, "<td>Partners</td>")));
            // "0|0" means the category row and both of its links are gone.
            Assert.Equal("0|0", site.Sql("select (select count(1) from jalretec_adtype where ID=" + cat + "),(select count(1) from jalretec_friendlink where adtype=" + cat + ")"));
        }

        [Fact]
        public async Task LinksAreAddedOrderedAndDeletedButLinkOneStaysProtected()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_linkAdd.aspx");
            Assert.Contains("操作完成", await b.Post("/admin_linkAdd.aspx", page, "Submit", ("ddltype", "2"), ("txtWebName", "OrderedLink"), ("txturl", "http://o.example"), ("txtqq", "1"), ("txtintro", "i")));
            string id = site.Sql("select ID from jalretec_friendlink where WebName='OrderedLink'");
            page = await b.Get("/admin_linkAdd.aspx?id=" + id);
            await b.Post("/admin_linkAdd.aspx?id=" + id, page, "Submit", ("ddltype", "2"), ("txtWebName", "OrderedLink"), ("txturl", "http://p.example"), ("txtqq", "1"), ("txtintro", "i"));
            Assert.Equal("http://p.example", site.Sql("select url from jalretec_friendlink where ID=" + id));
            page = await b.Get("/admin_linkAdd.aspx?id=1");
            // Editing link 1 is refused with the protected-link message.
            Assert.Contains("该链接不可删除", await b.Post("/admin_linkAdd.aspx?id=1", page, "Submit", ("ddltype", "2"), ("txtWebName", "Mine"), ("txturl", "x"), ("txtqq", ""), ("txtintro", "")));

            string list = await b.Get("/admin_linkList.aspx");
            // This is the first postback target in the new link's row. Replacing its lbUp part
            // with lbDown or lbDelete addresses the other buttons of that row.
            string row = Browser.Target(list, "value='" + id + "'");
            // Two moves down and one up, all posted from the same list page, must leave orderindex
            // at 1.
            await b.PostBack("/admin_linkList.aspx", list, row.Replace("lbUp", "lbDown"));
            await b.PostBack("/admin_linkList.aspx", list, row.Replace("lbUp", "lbDown"));
            await b.PostBack("/admin_linkList.aspx", list, row);
            Assert.Equal("1", site.Sql("select orderindex from jalretec_friendlink where ID=" + id));
            list = await b.Get("/admin_linkList.aspx");
            // The admin list shows the seed link before OrderedLink, while the home page shows
            // OrderedLink first, so the two pages order links in opposite directions.
            Assert.True(list.IndexOf("示例软件公司") < list.IndexOf("OrderedLink"));
            string home = await b.Get("/index.aspx");
            Assert.True(home.IndexOf("title='OrderedLink'") < home.IndexOf("title='示例软件公司'"));

            Assert.Contains("该链接不可删除", await b.PostBack("/admin_linkList.aspx", list, Browser.Target(list, "value='1'").Replace("lbUp", "lbDelete")));
            Assert.Contains("没有选择任何数据", await b.Post("/admin_linkList.aspx", list, "btDelete"));
            // The batch names both link 1 and the new link. Only the new one is deleted, so the
            // seed link's name is all that remains.
            await b.Post("/admin_linkList.aspx", list, "btDelete", ("id", "1," + id));
            Assert.Equal("示例软件公司", site.Sql("select group_concat(WebName) from jalretec_friendlink where ID in (1," + id + ")"));
        }

        [Fact]
        public async Task KeywordsAreAddedEditedAndDeleted()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_key.aspx");
            await b.Post("/admin_key.aspx", page, "Submit", ("txtkeyname", "KeyOne"), ("txturl", "/k1"));
            await b.Post("/admin_key.aspx", page, "Submit", ("txtkeyname", "KeyTwo"), ("txturl", "/k2"));
            string one = site.Sql("select ID from jalretec_key where keyName='KeyOne'");
            page = await b.Get("/admin_key.aspx?id=" + one);
            // Saving through ?id= changes the existing keyword instead of adding one.
            Assert.Contains("修改成功", await b.Post("/admin_key.aspx?id=" + one, page, "Submit", ("txtkeyname", "KeyFirst"), ("txturl", "/k0")));
            string list = await b.Get("/admin_keyList.aspx");
            Assert.Contains("KeyFirst", list);
            await b.PostBack("/admin_keyList.aspx", list, Browser.Target(list, "value='" + one + "'"));
            // The remaining keyword is deleted by passing its single ID in the id field.
            await b.Post("/admin_keyList.aspx", list, "btDelete", ("id", site.Sql("select ID from jalretec_key where keyName='KeyTwo'")));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_key where keyName like 'Key%'"));
        }
    }
}
