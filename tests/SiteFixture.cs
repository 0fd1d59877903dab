/*
 * Runs one copy of the site for the test collection. It copies the web root to a temp folder,
 * builds a SQLite database there from the bundled SQL script, starts the server with start.sh on a
 * free loopback port, and waits until the login page answers. Browser wraps an HttpClient and a
 * cookie container, so tests can GET pages, post Web Forms back with their hidden fields, fire
 * link-button postbacks and sign in. Sql runs sqlite3 on the same database file the server uses,
 * so tests can seed rows and check results directly. Dispose stops the server and deletes the
 * copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace JALRETEC.Tests
{
    /// <summary>Starts the site with start.sh on a free port, in a copy of the site root with its own seed database.</summary>
    public sealed class SiteFixture : IDisposable
    {
        public readonly string Site;
        public readonly int Port;
        private readonly Process server;

        public SiteFixture()
        {
            string root = AppContext.BaseDirectory;
            // Walks up from the test output folder to the first folder holding start.sh. If none
            // exists, GetDirectoryName eventually returns null and Path.Combine throws.
            while (!File.Exists(Path.Combine(root, "start.sh")))
            {
                root = Path.GetDirectoryName(root);
            }
            Site = Path.Combine(Path.GetTempPath(), "jalretec-test-" + Guid.NewGuid().ToString("N"));
            string home = Path.Combine(root, "JALRETEC.Web");
            foreach (string file in Directory.GetFiles(home, "*", SearchOption.AllDirectories))
            {
                string rel = Path.GetRelativePath(home, file);
                // Skips build output, the editor folder, existing .db files and index.htm, so the
                // database always comes fresh from the SQL script read below.
                if (rel.StartsWith("bin") || rel.StartsWith("ueditor") || rel.EndsWith(".db") || rel == "index.htm")
                {
                    continue;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Site, rel)));
                File.Copy(file, Path.Combine(Site, rel));
            }
            // Port 0 lets the OS pick a free port; the listener is stopped again so the server can
            // bind that port.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // The database is built before the server starts. Its stored domain is then set to the
            // same loopback address and port that the tests use.
            Sql(".read " + Path.Combine(Site, "App_Data", "jalretec.sql"));
            Sql("update jalretec_sysconfig set Doname='http://127.0.0.1:" + Port + "'");
            server = Process.Start(new ProcessStartInfo("bash", new[] { Path.Combine(root, "start.sh"), Port.ToString(), Site })
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            // Both redirected streams are read asynchronously and discarded, which keeps their
            // pipes from filling up.
            server.OutputDataReceived += (s, e) => { };
            server.ErrorDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            server.BeginErrorReadLine();
            Browser b = NewBrowser();
            // Polls once a second until the login page contains the txtname field. A failed
            // request, or a failed status assertion in Read, surfaces from .Result as an
            // AggregateException. It is retried only while the four-minute deadline lies ahead and
            // the server is still running; otherwise it escapes and the fixture fails.
            for (DateTime end = DateTime.Now.AddMinutes(4); ; Thread.Sleep(1000))
            {
                try
                {
                    if (b.Get("/admin_login.aspx").Result.Contains("txtname"))
                    {
                        break;
                    }
                }
                catch (AggregateException) when (DateTime.Now < end && !server.HasExited)
                {
                }
            }
        }

        public Browser NewBrowser()
        {
            return new Browser("http://127.0.0.1:" + Port);
        }

        /// <summary>
        /// Returns a browser already signed in with the seed admin account.
        /// </summary>
        public async Task<Browser> Admin()
        {
            Browser b = NewBrowser();
            await b.SignIn("admin", "admin");
            return b;
        }

        /// <summary>Puts an article into this fixture's database and returns its ID.</summary>
        public string AddNews(int type, string title, int hot = 0, int adduser = 1)
        {
            // Returns max(ID), which is the row just inserted as long as nothing else inserts in
            // between.
            Sql("insert into jalretec_news(Title,ntype,addtime,adduser,author,clickcount,Content,Intro,ishot,isred,source,Tab,Titleimg) values ('" + title + "'," + type + ",'2026-12-01 10:00:00'," + adduser + ",'writer',0,'<p>body of " + title + "</p>',''," + hot + ",0,'desk','','/img/" + title + ".jpg')");
            return Sql("select max(ID) from jalretec_news");
        }

        /// <summary>Puts an administrator with password "admin" into this fixture's database and returns its ID.</summary>
        public string AddAdmin(string name, string safe, string newsSale = ",", int addcount = 0)
        {
            // safe holds the permission list that decides the menu; newsSale and addcount fill
            // NewsSale and addcount. The ID is looked up by name, so a duplicate name would return
            // several IDs on separate lines.
            Sql("insert into jalretec_admin(userName,Pwd,QQ,Phone,safe,addcount,logincount,lastip,lasttime,addtime,isdelete,NewsSale) values ('" + name + "','21232f297a57a5a743894a0e4a801fc3','','','" + safe + "'," + addcount + ",0,'','','',0,'" + newsSale + "')");
            return Sql("select ID from jalretec_admin where userName='" + name + "'");
        }

        /// <summary>Runs SQL on this fixture's own database and returns what sqlite3 prints.</summary>
        public string Sql(string sql)
        {
            // The SQL travels as one argument, so dot-commands such as .read work too. sqlite3
            // prints one row per line with columns joined by "|", and Trim drops the final
            // newline. Only standard output is read.
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", new[] { Path.Combine(Site, "App_Data", "jalretec.db"), sql }) { RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Trim();
            }
        }

        public void Dispose()
        {
            // Sends SIGTERM first and gives the server 15 seconds to exit before killing its whole
            // process tree. The temp copy is removed afterwards.
            Process.Start("kill", new[] { "-TERM", server.Id.ToString() }).WaitForExit();
            if (!server.WaitForExit(15000))
            {
                server.Kill(true);
            }
            Directory.Delete(Site, true);
        }
    }

    /// <summary>
    /// xUnit creates a single SiteFixture for all classes in the "site" collection and runs them
    /// one after another, so they share one server and one database.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }

    /// <summary>A browser's part of a Web Forms page: cookies, redirects, and posting a form back with its hidden fields.</summary>
    public sealed class Browser
    {
        /// <summary>
        /// Handed to the handler, so cookies the server sets go back on later requests, and tests
        /// can read or add cookies here.
        /// </summary>
        public readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// URL of the last response's request after redirects were followed; set by Read.
        /// </summary>
        public string LastUrl;
        private readonly HttpClient http;

        public Browser(string baseUrl)
        {
            // Response headers are decoded as UTF-8, so redirect locations carrying non-ASCII text
            // arrive intact.
            SocketsHttpHandler handler = new SocketsHttpHandler { CookieContainer = Cookies, ResponseHeaderEncodingSelector = (_, _) => Encoding.UTF8 };
            http = new HttpClient(handler) { BaseAddress = new Uri(baseUrl) };
        }

        public async Task<string> Get(string path)
        {
            return await Read(await http.GetAsync(path));
        }

        /// <summary>Posts the page's form back to path: its hidden fields, the given fields, and the button pressed (or null).</summary>
        public async Task<string> Post(string path, string page, string button, params (string Name, string Value)[] fields)
        {
            List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
            // Matches hidden inputs only in the attribute order type, name, id, value. A hidden
            // field that is also named in fields is skipped, so the given value replaces it
            // instead of being sent twice.
            foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                if (!fields.Any(f => f.Name == m.Groups[1].Value))
                {
                    // Values are HTML-encoded in the page; they are decoded here, and
                    // FormUrlEncodedContent encodes them again for the body.
                    form.Add(new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value)));
                }
            }
            if (button != null)
            {
                // Web Forms tells which button was pressed by its name appearing in the post.
                form.Add(new KeyValuePair<string, string>(button, "submit"));
            }
            foreach ((string name, string value) in fields)
            {
                form.Add(new KeyValuePair<string, string>(name, value));
            }
            return await Read(await http.PostAsync(path, new FormUrlEncodedContent(form)));
        }

        /// <summary>Follows a link button of the page (javascript:__doPostBack) whose target contains the given text.</summary>
        public Task<string> PostBack(string path, string page, string target, string argument = "")
        {
            // Posts no button, so the page handles the request through __EVENTTARGET and
            // __EVENTARGUMENT alone.
            return Post(path, page, null, ("__EVENTTARGET", target), ("__EVENTARGUMENT", argument));
        }

        /// <summary>The postback target and argument of the link with the given text.</summary>
        public static (string Target, string Argument) Link(string page, string text)
        {
            // Quotes inside the href are rendered as &#39;, so target and argument are read
            // between those entities. text goes into the pattern unescaped, and with no match both
            // values are empty strings.
            Match m = Regex.Match(page, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;([^&]*)&#39;\\)\"[^>]*>" + text + "<");
            return (m.Groups[1].Value, m.Groups[2].Value);
        }

        /// <summary>The postback target of the first link button that follows the marker text in the page.</summary>
        public static string Target(string page, string marker)
        {
            // Searches only after the first occurrence of marker, so it picks the link belonging
            // to the row that marker identifies. A missing marker makes Substring throw.
            return Regex.Match(page.Substring(page.IndexOf(marker)), "__doPostBack\\(&#39;([^&]+)&#39;").Groups[1].Value;
        }

        public async Task<string> SignIn(string name, string pwd)
        {
            string page = await Get("/admin_login.aspx");
            // Loads the form first, so the post carries the page's current hidden fields.
            return await Post("/admin_login.aspx", page, "btnLogin", ("txtname", name), ("txtpwd", pwd));
        }

        public string Cookie(string name)
        {
            return Cookies.GetCookies(http.BaseAddress)[name]?.Value;
        }

        private async Task<string> Read(HttpResponseMessage response)
        {
            // After a redirect, RequestMessage is the last request sent, so this is the target
            // URL.
            LastUrl = response.RequestMessage.RequestUri.ToString();
            // A failing status fails the test with the URL, code and body in the message. The body
            // is buffered, so reading it again returns the same text.
            Assert.True(response.IsSuccessStatusCode, LastUrl + " answered " + (int)response.StatusCode + "\n" + await response.Content.ReadAsStringAsync());
            return await response.Content.ReadAsStringAsync();
        }
    }
}
