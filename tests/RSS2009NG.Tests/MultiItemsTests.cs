/*
 * Tests the Tools > Add Multi Items dialog, which turns a list of URLs into feed items. It covers
 * importing URLs from a sitemap file or URL with date and include/exclude filters, adding the
 * listed pages with or without their titles and descriptions, and stopping a run. Site is an
 * in-process HTTP server on a free loopback port whose pages each test fills. Its /slow path
 * signals Asked and blocks on Gate, so a test can stop a run while a fetch is in flight. Dialog
 * runs a test's steps on the dialog's own loop, waits until m_Working is false and returns the
 * list text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    public class MultiItemsTests
    {
        /// <summary>
        /// A tiny web site on 127.0.0.1: a path it does not hold answers 404, and "/slow" waits
        /// for Gate.
        /// </summary>
        sealed class Site : IDisposable
        {
            readonly HttpListener m_Listener = new HttpListener();
            public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
            /// <summary>
            /// Gate holds a /slow request until it is set, and Asked is set as soon as such a
            /// request arrives. Both are manual-reset, so they stay signalled until a test calls
            /// Reset.
            /// </summary>
            public readonly ManualResetEventSlim Gate = new ManualResetEventSlim(), Asked = new ManualResetEventSlim();
            public readonly string Url;

            public Site()
            {
                // Binding to port 0 lets the OS pick a free port, which is read and released so
                // the HttpListener can take the same port.
                TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
                tcp.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port + "/";
                tcp.Stop();
                m_Listener.Prefixes.Add(Url);
                m_Listener.Start();
                // A background thread does not keep the process alive once the tests end.
                new Thread(Serve) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Handles one request at a time on that thread, so a request held at Gate delays every
            /// later request until the gate opens.
            /// </summary>
            void Serve()
            {
                while (m_Listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContext throws once Dispose has closed the listener, which ends the loop
                    // and the thread.
                    try { context = m_Listener.GetContext(); }
                    catch (Exception) { return; }
                    string path = context.Request.Url.AbsolutePath, page;
                    if (path == "/slow")
                    {
                        Asked.Set();
                        Gate.Wait();
                    }
                    try
                    {
                        // Pages is read on this thread; the tests fill it before they start any
                        // request.
                        if (Pages.TryGetValue(path, out page))
                        {
                            byte[] data = Encoding.UTF8.GetBytes(page);
                            context.Response.ContentType = "text/html; charset=utf-8";
                            context.Response.OutputStream.Write(data, 0, data.Length);
                        }
                        else
                            context.Response.StatusCode = 404;
                        context.Response.Close();
                    }
                    catch (IOException)
                    {
                        // The client has gone, e.g. a run ended while it waited.
                    }
                }
            }

            /// <summary>
            /// The gate is opened first so that a request held at /slow is released before the
            /// listener closes.
            /// </summary>
            public void Dispose()
            {
                Gate.Set();
                m_Listener.Close();
            }
        }

        /// <summary>
        /// Five entries for the date and filter tests: news/1 dated 2020-03-01, news/2 dated
        /// 2019-06-30, about.html dated 2020-03-02, News/3 with no date and a capital N, and news/4
        /// dated 2021-01-02.
        /// </summary>
        static string Sitemap(string site)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><urlset xmlns=\"http://www.sitemaps.org/schemas/sitemap/0.9\">"
                + "<url><loc>" + site + "news/1.html</loc><lastmod>2020-03-01</lastmod></url>"
                + "<url><loc>" + site + "news/2.html</loc><lastmod>2019-06-30T12:00:00+02:00</lastmod></url>"
                + "<url><loc>" + site + "about.html</loc><lastmod>2020-03-02</lastmod></url>"
                + "<url><loc>" + site + "News/3.html</loc></url>"
                + "<url><loc>" + site + "news/4.html</loc><lastmod>2021-01-02</lastmod></url></urlset>";
        }

        /// <summary>
        /// Tools > Add Multi Items, with the list box's text when the work is done. The dialog is
        /// driven from its own message loop, where the answer timer can still answer the file
        /// dialogs and message boxes that it opens.
        /// </summary>
        static string Dialog(TestApp app, Action<AddMultiItems> act)
        {
            string list = null;
            Ui.Answer<AddMultiItems>(dialog => dialog.BeginInvoke((MethodInvoker)delegate
            {
                act(dialog);
                // The list is read only after m_Working has turned false, that is, after the
                // import or add run has finished.
                Ui.WaitFor(() => !Ui.Field<bool>(dialog, "m_Working"));
                list = Ui.Field<TextBox>(dialog, "textBox").Text;
                // list is set before the close, so it holds the text by the time the click below
                // returns.
                Ui.Click(dialog, "buttonClose");
            }));
            Ui.Click(app.Form, "toolStripItemAddMultiItems");
            return list;
        }

        /// <summary>
        /// Selects the source radio button by field name and sets the date range to the whole of
        /// 2020, then sets the include text, its regex flag and the exclude text.
        /// </summary>
        static void Filters(AddMultiItems dialog, string source, string include, bool includeRegex, string exclude)
        {
            Ui.Field<RadioButton>(dialog, source).Checked = true;
            Ui.Field<DateTimePicker>(dialog, "dateTimePickerMinDate").Value = new DateTime(2020, 1, 1);
            Ui.Field<DateTimePicker>(dialog, "dateTimePickerMaxDate").Value = new DateTime(2020, 12, 31);
            Ui.Field<TextBox>(dialog, "textBoxInclude").Text = include;
            Ui.Field<CheckBox>(dialog, "checkBoxIncludeUseAsRegEx").Checked = includeRegex;
            Ui.Field<TextBox>(dialog, "textBoxExclude").Text = exclude;
        }

        /// <summary>
        /// Puts the URLs in the list box one per line, sets whether page titles and descriptions
        /// are collected and whether existing items are cleared first, then starts the run.
        /// </summary>
        static void Add(AddMultiItems dialog, string urls, bool collect, bool clear)
        {
            Ui.Field<TextBox>(dialog, "textBox").Text = urls;
            Ui.Field<CheckBox>(dialog, "checkBoxCollectChannelInfo").Checked = collect;
            Ui.Field<CheckBox>(dialog, "checkBoxClearItemsBeforeAdd").Checked = clear;
            Ui.Click(dialog, "buttonAddToProject");
        }

        /// <summary>
        /// The items' node texts, or a value of their FeedItemReqComps keys.
        /// </summary>
        static string[] Items(TestApp app, string value = null)
        {
            // Each item node's Tag is a DataKey. With a value name, the string is read from that
            // key's FeedItemReqComps subkey, so Items(app, "link") gives the links in tree order.
            return app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => value == null ? n.Text : ((DataKey)n.Tag).GetSubKey("FeedItemReqComps").GetString(value)).ToArray();
        }

        [Fact]
        public void ImportFromSitemapFileKeepsTheEntriesInTheDatesThatPassTheInclude()
        {
            Ui.Run(() =>
            {
                string file = TestApp.TempFile(".xml");
                File.WriteAllText(file, Sitemap("http://example.org/"));
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    string list = Dialog(app, dialog =>
                    {
                        Filters(dialog, "radioButtonImportFromXml", "news,News", false, "");
                        Ui.AnswerFile(file);
                        Ui.Click(dialog, "buttonImport");
                    });
                    // news/2 and news/4 fall outside 2020, and about.html fails the include.
                    // News/3 has no date and still passes, so only 1 and 3 remain, each line
                    // ending in CRLF.
                    Assert.Equal("http://example.org/news/1.html\r\nhttp://example.org/News/3.html\r\n", list);
                }
                File.Delete(file);
            });
        }

        [Fact]
        public void ImportFromSitemapUrlFillsTheListOnItsThreadWithEveryEntryWhileTheDatesAreUntouched()
        {
            Ui.Run(() =>
            {
                using (Site site = new Site())
                using (TestApp app = new TestApp())
                {
                    site.Pages["/sitemap.xml"] = Sitemap(site.Url);
                    app.NewProject(0);
                    string list = Dialog(app, dialog =>
                    {
                        // No call to Filters: the dates and include and exclude fields are left as
                        // the dialog sets them, and all five entries are expected in sitemap
                        // order.
                        Ui.Field<RadioButton>(dialog, "radioButtonImportFromUrl").Checked = true;
                        Ui.Field<TextBox>(dialog, "textBoxImportSitemapUrl").Text = site.Url + "sitemap.xml";
                        Ui.Click(dialog, "buttonImport");
                    });
                    Assert.Equal(string.Concat(new[] { "news/1", "news/2", "about", "News/3", "news/4" }.Select(page => site.Url + page + ".html\r\n")), list);
                }
            });
        }

        [Fact]
        public void RegexIncludeIgnoresCaseAndTheExcludeListDrops()
        {
            Ui.Run(() =>
            {
                string file = TestApp.TempFile(".xml");
                File.WriteAllText(file, Sitemap("http://example.org/"));
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    string list = Dialog(app, dialog =>
                    {
                        // As a regex, news/\d matches all four news pages regardless of case, and
                        // the 2020 range keeps news/1 and News/3. The exclude entry "1.html" then
                        // drops news/1, while "zz" matches nothing.
                        Filters(dialog, "radioButtonImportFromXml", @"news/\d", true, "zz, 1.html");
                        Ui.AnswerFile(file);
                        Ui.Click(dialog, "buttonImport");
                    });
                    Assert.Equal("http://example.org/News/3.html\r\n", list);
                }
                File.Delete(file);
            });
        }

        [Fact]
        public void ABadRegexOrAnUnreadableSitemapShowsItsMessage()
        {
            Ui.Run(() =>
            {
                using (Site site = new Site())
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    string list = Dialog(app, dialog =>
                    {
                        // "news[" is not a valid regex, so the first import must stop with a
                        // message.
                        Filters(dialog, "radioButtonImportFromUrl", "news[", true, "");
                        Ui.AnswerMessage(DialogResult.OK, text => Assert.Contains("include filter is not a valid", text));
                        Ui.Click(dialog, "buttonImport");
                        // The same dialog is then corrected and pointed at a path that Site
                        // answers with 404, which must give the unreadable-sitemap message.
                        Ui.Field<CheckBox>(dialog, "checkBoxIncludeUseAsRegEx").Checked = false;
                        Ui.Field<TextBox>(dialog, "textBoxImportSitemapUrl").Text = site.Url + "none.xml";
                        Ui.AnswerMessage(DialogResult.OK, text => Assert.Contains("sitemap could not be read", text));
                        Ui.Click(dialog, "buttonImport");
                    });
                    // Neither failed import puts anything in the list.
                    Assert.Equal("", list);
                }
            });
        }

        [Fact]
        public void AddToProjectTakesTitlesAndDescriptionsFromThePagesAndCountsTheMissing()
        {
            Ui.Run(() =>
            {
                using (Site site = new Site())
                using (TestApp app = new TestApp())
                {
                    // a.html has an escaped ampersand in its title and a meta description. b.html
                    // has an upper-case TITLE tag with line breaks and spaces around the text and
                    // no description.
                    site.Pages["/a.html"] = "<html><head><title>Page &amp; A</title>\n<meta name=\"description\" content=\"About A\"></head></html>";
                    site.Pages["/b.html"] = "<html><head><TITLE>\n Page B\n</TITLE></head></html>";
                    app.NewProject(0);
                    Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                    string statistic = null;
                    Dialog(app, dialog =>
                    {
                        // Four lines: two good pages, a 404 and one that is not a URL. Collect and
                        // clear are both on, so the item added before the dialog opened is
                        // dropped.
                        Add(dialog, site.Url + "a.html\r\n" + site.Url + "gone.html\r\nnot a url\r\n" + site.Url + "b.html", true, true);
                        // Waited for here as well because the statistic is read inside the action,
                        // before Dialog's own wait.
                        Ui.WaitFor(() => !Ui.Field<bool>(dialog, "m_Working"));
                        statistic = Ui.Field<Label>(dialog, "labelStstistic").Text;
                    });
                    // Titles come back decoded and trimmed: "Page &amp; A" becomes "Page & A", and
                    // the line-broken TITLE becomes "Page B".
                    Assert.Equal(new[] { "Page & A", "Page B" }, Items(app));
                    Assert.Equal(new[] { site.Url + "a.html", site.Url + "b.html" }, Items(app, "link"));
                    Assert.Equal(new[] { "About A", "" }, Items(app, "description"));
                    // Three fetches are counted, so the line that is not a URL is not among them,
                    // and gone.html is the one that could not be fetched.
                    Assert.Equal("Added 2 of 3 items. Pages that could not be fetched: 1", statistic);
                }
            });
        }

        [Fact]
        public void WithoutCollectingTheUrlIsTheTitleAndTheItemsStay()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                    // Without collecting, no page is fetched, so example.org is never contacted.
                    // Each URL becomes its own title, and with clear off the earlier item stays
                    // first.
                    Dialog(app, dialog => Add(dialog, "http://example.org/1\r\nhttp://example.org/2", false, false));
                    string[] titles = Items(app);
                    Assert.Equal(3, titles.Length);
                    Assert.Equal(new[] { "http://example.org/1", "http://example.org/2" }, titles.Skip(1));
                }
            });
        }

        [Fact]
        public void StopDropsThePageBeingFetchedAndTheRest()
        {
            Ui.Run(() =>
            {
                using (Site site = new Site())
                using (TestApp app = new TestApp())
                {
                    // /slow and /a.html serve the same page, so only the gate decides how long the
                    // first fetch takes.
                    site.Pages["/slow"] = site.Pages["/a.html"] = "<title>A</title>";
                    site.Pages["/b.html"] = "<title>B</title>";
                    app.NewProject(0);
                    string button = null;
                    string[] stopped = null;
                    Dialog(app, dialog =>
                    {
                        Add(dialog, site.Url + "slow\r\n" + site.Url + "a.html", true, false);
                        Ui.WaitFor(() => site.Asked.IsSet);
                        // A second click on the same button while the /slow request is held stops
                        // the run, and the button text is read to check that it reads "Add to
                        // project" again.
                        Ui.Click(dialog, "buttonAddToProject");
                        button = Ui.Field<Button>(dialog, "buttonAddToProject").Text;
                        // Opening the gate lets the held fetch finish, yet the stopped run must
                        // add no item. The statistic turning non-empty is waited for before the
                        // items are read.
                        site.Gate.Set();
                        Ui.WaitFor(() => Ui.Field<Label>(dialog, "labelStstistic").Text != "");
                        stopped = Items(app);
                        // Stop and start again while the stopped run still waits for its page.
                        site.Gate.Reset();
                        site.Asked.Reset();
                        // The second run is stopped while /slow is held again, and a run for
                        // b.html starts at once. Site serves one request at a time, so b.html is
                        // fetched only after the gate opens and the stale /slow reply has gone
                        // out.
                        Add(dialog, site.Url + "slow\r\n" + site.Url + "a.html", true, false);
                        Ui.WaitFor(() => site.Asked.IsSet);
                        Ui.Click(dialog, "buttonAddToProject");
                        Add(dialog, site.Url + "b.html", true, false);
                        site.Gate.Set();
                    });
                    Assert.Equal("Add to project", button);
                    Assert.Empty(stopped);
                    // Only the third run's page becomes an item; neither stopped run adds A.
                    Assert.Equal(new[] { "B" }, Items(app));
                }
            });
        }
    }
}
