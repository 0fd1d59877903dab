/*
 * Drives the back office for messages, single pages and votes through a signed-in browser against
 * the shared site fixture. Rows are seeded with direct SQL or created by posting forms, then
 * checked both in returned HTML and in columns that site.Sql returns joined by '|'. The "site"
 * collection makes xUnit run these tests one at a time on the same database. Each test therefore
 * looks its rows up by names of its own.
 */
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    [Collection("site")]
    public class MessagesPagesVotesTests
    {
        private readonly SiteFixture site;

        public MessagesPagesVotesTests(SiteFixture site)
        {
            this.site = site;
        }

        [Fact]
        public async Task MessagesAreReadRepliedAndDeleted()
        {
            // Seeds two unread messages (Isread 0), which the list is expected to show as unread.
            site.Sql("insert into jalretec_message(userName,Phone,Content,addIp,Addtime,Isread,Replyuser,Replycontent,Replyaddtime) values ('Visitor1','1','question one','','2026-12-01',0,0,'',''),('Visitor2','2','question two','','2026-12-02',0,0,'','')");
            string one = site.Sql("select ID from jalretec_message where userName='Visitor1'");
            string two = site.Sql("select ID from jalretec_message where userName='Visitor2'");
            Browser b = await site.Admin();
            string list = await b.Get("/admin_messageList.aspx");
            Assert.Contains("<td>Visitor1</td><td>1</td><td>question one</td><td>2026-12-01</td><td>未读</td>", list);
            // Merely opening the reply page is expected to set Isread to 1, before any reply is
            // posted.
            string page = await b.Get("/admin_messageReply.aspx?id=" + one);
            Assert.Contains("question one", page);
            Assert.Equal("1", site.Sql("select Isread from jalretec_message where ID=" + one));
            Assert.Contains("回复成功", await b.Post("/admin_messageReply.aspx?id=" + one, page, "Submit", ("txtcontent", "our answer")));
            // After the reply, Replyuser is expected to be 1 and the posted text stored.
            Assert.Equal("1|our answer", site.Sql("select Replyuser,Replycontent from jalretec_message where ID=" + one));
            Assert.Contains("<td>question one</td><td>2026-12-01</td><td>已读</td>", await b.Get("/admin_messageList.aspx"));

            // Fires the postback that Browser.Target finds at message one's checkbox value, which
            // deletes that message alone.
            Assert.Contains("操作完成", await b.PostBack("/admin_messageList.aspx", list, Browser.Target(list, "value='" + one + "'")));
            // Posting btDelete with no id ticked is refused with a message and deletes nothing.
            Assert.Contains("没有选择任何数据", await b.Post("/admin_messageList.aspx", list, "btDelete"));
            // The earlier list HTML is reused; only the posted id field decides that message two
            // is deleted.
            await b.Post("/admin_messageList.aspx", list, "btDelete", ("id", two));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_message where ID in (" + one + "," + two + ")"));
        }

        [Fact]
        public async Task SinglePagesAreAddedEditedAndDeleted()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_pageAdd.aspx");
            Assert.Contains("操作成功", await b.Post("/admin_pageAdd.aspx", page, "Submit", ("txtTitle", "AboutUs"), ("txtintro", "i"), ("txtcontent", "<p>about</p>")));
            await b.Post("/admin_pageAdd.aspx", page, "Submit", ("txtTitle", "ContactUs"), ("txtintro", "i"), ("txtcontent", "c"));
            string about = site.Sql("select ID from jalretec_page where Title='AboutUs'");
            page = await b.Get("/admin_pageAdd.aspx?id=" + about);
            // The edit form is expected to show stored HTML encoded, so <p> arrives as &lt;p&gt;.
            Assert.Contains("&lt;p&gt;about&lt;/p&gt;", page);
            await b.Post("/admin_pageAdd.aspx?id=" + about, page, "Submit", ("txtTitle", "AboutUs"), ("txtintro", "i"), ("txtcontent", "<p>new</p>"));
            // The content is stored raw, not encoded, in the table.
            Assert.Equal("<p>new</p>", site.Sql("select Content from jalretec_page where ID=" + about));
            string list = await b.Get("/admin_pageList.aspx");
            Assert.Contains("删除成功", await b.PostBack("/admin_pageList.aspx", list, Browser.Target(list, "value='" + about + "'")));
            await b.Post("/admin_pageList.aspx", list, "btDelete", ("id", site.Sql("select ID from jalretec_page where Title='ContactUs'")));
            // This expects the whole page table to be empty, so no other rows may exist there when
            // the test ends.
            Assert.Equal("0", site.Sql("select count(1) from jalretec_page"));
        }

        [Fact]
        public async Task VoteIsRefusedWithoutTitleValidStartOrOptionsAndAddedWithItsOptions()
        {
            Browser b = await site.Admin();
            string page = await b.Get("/admin_voteAdd.aspx");
            (string, string) single = ("rtype", "1");
            // Each of these three posts breaks one rule (blank title, unparsable start, empty
            // option list), and the count after them confirms none was saved.
            Assert.Contains("标题不能为空", await b.Post("/admin_voteAdd.aspx", page, "Submit", single, ("txttitle", ""), ("txtaddtime", "2026-12-01"), ("txtvotelist", "a")));
            Assert.Contains("开始时间不正确", await b.Post("/admin_voteAdd.aspx", page, "Submit", single, ("txttitle", "Poll"), ("txtaddtime", "someday"), ("txtvotelist", "a")));
            Assert.Contains("可选项不能为空", await b.Post("/admin_voteAdd.aspx", page, "Submit", single, ("txttitle", "Poll"), ("txtaddtime", "2026-12-01"), ("txtvotelist", "")));
            Assert.Equal("0", site.Sql("select count(1) from jalretec_vote where title='Poll'"));
            // Options are entered one per line. Red, Green and Blue become three voteitem rows,
            // and rtype 2 with txtmax 2 is stored as type 2 and max 2, with count starting at 0.
            Assert.Contains("添加成功", await b.Post("/admin_voteAdd.aspx", page, "Submit", ("rtype", "2"), ("txtmax", "2"), ("txttitle", "Poll"), ("txtaddtime", "2026-12-01"), ("txtendtime", "2026-12-31"), ("txtvotelist", "Red\r\nGreen\r\nBlue")));
            string vote = site.Sql("select voteid from jalretec_vote where title='Poll'");
            Assert.Equal("2|2|0", site.Sql("select type,max,count from jalretec_vote where voteid=" + vote));
            Assert.Equal("Red,Green,Blue", site.Sql("select group_concat(title) from jalretec_voteitem where vid=" + vote));
        }

        [Fact]
        public async Task VoteCountFollowsItsOptionsAndDeletingTheVoteRemovesThem()
        {
            // Seeds a single-choice vote with a total count of 0.
            site.Sql("insert into jalretec_vote(title,type,max,endtime,count,addtime) values ('Tally',1,1,'',0,'2026-12-01')");
            string vote = site.Sql("select voteid from jalretec_vote where title='Tally'");
            Browser b = await site.Admin();
            string page = await b.Get("/admin_voteCAdd.aspx?id=" + vote);
            await b.Post("/admin_voteCAdd.aspx?id=" + vote, page, "Submit", ("txttitle", "Yes"), ("txtcount", "4"));
            await b.Post("/admin_voteCAdd.aspx?id=" + vote, page, "Submit", ("txttitle", "No"), ("txtcount", "6"));
            // Adding options with counts 4 and 6 makes the vote's count their sum: 4 + 6 = 10.
            Assert.Equal("10", site.Sql("select count from jalretec_vote where voteid=" + vote));

            string edit = await b.Get("/admin_voteEdit.aspx?id=" + vote);
            // A type 1 vote renders its max field hidden.
            Assert.Contains("id=\"divmax\" style=\"display:none\"", edit);
            (string target, string arg) = Browser.Link(edit, "编辑");
            string editing = await b.PostBack("/admin_voteEdit.aspx?id=" + vote, edit, target, arg);
            (target, arg) = Browser.Link(editing, "更新");
            // Edit mode comes from one postback and the update from a second, which posts the
            // first data row's boxes under GridView1$ctl02 names. Changing Yes from 4 to 1 drops
            // the total from 10 to 7.
            Assert.Contains("修改成功", await b.Post("/admin_voteEdit.aspx?id=" + vote, editing, null, ("__EVENTTARGET", target), ("__EVENTARGUMENT", arg), ("GridView1$ctl02$txttitle", "Yes!"), ("GridView1$ctl02$txtvoteCount", "1")));
            Assert.Equal("7", site.Sql("select count from jalretec_vote where voteid=" + vote));
            edit = await b.Get("/admin_voteEdit.aspx?id=" + vote);
            Assert.Contains("<td>Yes!</td><td>1</td>", edit);
            (target, arg) = Browser.Link(edit, "删除");
            Assert.Contains("删除成功", await b.PostBack("/admin_voteEdit.aspx?id=" + vote, edit, target, arg));
            // The first delete link belongs to Yes!, so removing its count of 1 leaves 7 - 1 = 6.
            Assert.Equal("6", site.Sql("select count from jalretec_vote where voteid=" + vote));
            Assert.Contains("修改成功", await b.Post("/admin_voteEdit.aspx?id=" + vote, edit, "Submit", ("rtype", "2"), ("txtmax", "2"), ("txttitle", "Tally2"), ("txtaddtime", "2026-12-02")));
            // Editing the vote's own fields changes title, type and max but keeps the count at 6.
            Assert.Equal("Tally2|2|2|6", site.Sql("select title,type,max,count from jalretec_vote where voteid=" + vote));

            string list = await b.Get("/admin_voteList.aspx");
            Assert.Contains("操作完成", await b.PostBack("/admin_voteList.aspx", list, Browser.Target(list, "value='" + vote + "'")));
            // Deleting from the list is expected to remove both the vote and all of its options.
            Assert.Equal("0|0", site.Sql("select (select count(1) from jalretec_vote where voteid=" + vote + "),(select count(1) from jalretec_voteitem where vid=" + vote + ")"));
        }
    }
}
