/*
 * Drives the feed wizard through the main window. Its dialogs are answered by handlers queued with
 * Ui.Answer, which run inside the modal loop that a Ui.Click opens. A small HttpListener on the
 * loopback interface serves the pages the autocomplete fetches, so fetching, a 404 and charsets
 * are tested without an outside network. The tests cover how the pages advance or hold on empty or
 * bad fields and which typed and fetched texts reach the project tree. They also cover the
 * start-up setting that opens the wizard by itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// File > Wizard: its pages, the autocomplete from a page on a local web server, and the
    /// project it leaves in the main window.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// A web server on 127.0.0.1 that serves the pages added to it and answers 404 otherwise.
        /// </summary>
        sealed class Web : IDisposable
        {
            readonly HttpListener m_Listener = new HttpListener();
            /// <summary>
            /// Keyed by request path, holding content type and body. It is locked because OnRequest
            /// runs on listener threads while Add runs on the UI thread.
            /// </summary>
            readonly Dictionary<string, KeyValuePair<string, byte[]>> m_Pages = new Dictionary<string, KeyValuePair<string, byte[]>>();
            public readonly string Url;

            public Web()
            {
                // Port 0 lets the system pick a free port. The TcpListener is stopped at once so
                // that HttpListener can bind that port.
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                m_Listener.Prefixes.Add(Url + "/");
                m_Listener.Start();
                // Starts the first asynchronous accept; each OnRequest starts the next one.
                m_Listener.BeginGetContext(OnRequest, null);
            }

            public string Add(string path, string contentType, byte[] body)
            {
                lock (m_Pages)
                    m_Pages[path] = new KeyValuePair<string, byte[]>(contentType, body);
                return Url + path;
            }

            void OnRequest(IAsyncResult ar)
            {
                HttpListenerContext context;
                try
                {
                    context = m_Listener.EndGetContext(ar);
                    // The next accept starts before this request is served, so a following request
                    // is not held up.
                    m_Listener.BeginGetContext(OnRequest, null);
                }
                catch (Exception)
                {
                    // Once Dispose closes the listener, the pending callback fails here and the
                    // chain of accepts ends.
                    return;
                }
                KeyValuePair<string, byte[]> page;
                bool found;
                lock (m_Pages)
                    found = m_Pages.TryGetValue(context.Request.Url.AbsolutePath, out page);
                if (found)
                {
                    context.Response.ContentType = page.Key;
                    context.Response.OutputStream.Write(page.Value, 0, page.Value.Length);
                }
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }

            public void Dispose()
            {
                m_Listener.Close();
            }
        }

        static void Next(RSSFeedWizard wizard)
        {
            Ui.Click(wizard, "buttonNext");
        }

        /// <summary>
        /// Sets the field, then presses Next, as a user typing and moving on.
        /// </summary>
        static void Type(TextBox box, string text, RSSFeedWizard wizard)
        {
            box.Text = text;
            Next(wizard);
        }

        [Fact]
        public void TheWizardBuildsAProjectFromAChannelAndTwoTopics()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                using (Web web = new Web())
                {
                    // The title holds a newline. The tree later expects "First topic", with the
                    // break turned into one space.
                    string page = web.Add("/first.html", "text/html; charset=utf-8", Encoding.UTF8.GetBytes(
                        "<html><head><title>First\n topic</title><meta name=\"description\" content=\"Read from the page\"></head></html>"));
                    string channelPage = web.Add("/channel.html", "text/html", Encoding.ASCII.GetBytes(
                        "<title>Page title</title><meta name=\"description\" content=\"Page description\">"));
                    string failed = null;
                    // The wizard is modal, so the whole walk has to run in this answer. The
                    // asserts below run once the click at the end returns.
                    Ui.Answer<RSSFeedWizard>(wizard =>
                    {
                        Next(wizard);
                        wizard.m_WizardStep2.listView.Items[0].Selected = true;
                        Next(wizard);
                        wizard.m_WizardStep5.textBoxLink.Text = web.Url + "/missing.html";
                        Ui.Click(wizard.m_WizardStep5, "buttonAutoComplate");
                        // Fetching a path the server does not know fails, and the label's text is
                        // kept for the asserts after the walk.
                        failed = wizard.m_WizardStep5.labelAutocomplateFinished.Text;
                        // What is typed over the fetched texts stays, also over Back and Next.
                        wizard.m_WizardStep5.textBoxLink.Text = channelPage;
                        // The channel pages run link, description, title. Link and description are
                        // typed over the fetched texts, and Back then Next checks that the
                        // description is kept.
                        Ui.Click(wizard.m_WizardStep5, "buttonAutoComplate");
                        Type(wizard.m_WizardStep5.textBoxLink, "http://feed.example/", wizard);
                        Type(WizardStep4.textBoxDescription, "Channel description", wizard);
                        Ui.Click(wizard, "buttonBack");
                        Next(wizard);
                        Type(WizardStep3.textBox, "Channel title", wizard);
                        Next(wizard);
                        wizard.m_WizardStep9.textBoxLink.Text = page;
                        Ui.Click(wizard.m_WizardStep9, "buttonAutoComplate");
                        // The first topic keeps the fetched description and title. Three Nexts
                        // pass its link, description and title pages and reach the summary page.
                        Next(wizard);
                        Next(wizard);
                        Next(wizard);
                        // A new topic starts again at the topic link page, where this time all
                        // three fields are typed.
                        Ui.Click(wizard.m_WizardStep10, "buttonNewTopic");
                        wizard.m_WizardStep9.textBoxLink.Text = page;
                        Ui.Click(wizard.m_WizardStep9, "buttonAutoComplate");
                        Type(wizard.m_WizardStep9.textBoxLink, "http://feed.example/2.html", wizard);
                        Type(WizardStep8.textBoxTopicDescription, "Second description", wizard);
                        Type(WizardStep7.textBoxTopicTitle, "Second topic", wizard);
                        // The summary counts both topics before the last Next closes the wizard.
                        Assert.Equal("2", wizard.m_WizardStep10.labelCount.Text);
                        Next(wizard);
                    });
                    Ui.Click(app.Form, "WizardToolStripMenuItem");

                    // The failure text is the localized message, a CRLF, then the error, which
                    // names the 404.
                    Assert.StartsWith(LangDic.GetText("str_Autocompfailed") + "\r\n", failed);
                    Assert.Contains("404", failed);
                    Assert.Equal("SimpleRSS", Ui.Field<RSSType>(app.Form, "m_RSSType").ID);
                    TreeNode root = app.Tree.Nodes[0];
                    DataKey channel = ((DataKey)root.Tag).GetSubKey("FeedChannelReqComps");
                    Assert.Equal("Channel title", channel.GetString("title"));
                    Assert.Equal("Channel description", channel.GetString("description"));
                    Assert.Equal("http://feed.example/", channel.GetString("link"));
                    Assert.Equal(new[] { "First topic", "Second topic" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    DataKey first = ((DataKey)root.Nodes[0].Tag).GetSubKey("FeedItemReqComps");
                    Assert.Equal("Read from the page", first.GetString("description"));
                    Assert.Equal(page, first.GetString("link"));
                    Assert.Equal("Second description", ((DataKey)root.Nodes[1].Tag).GetSubKey("FeedItemReqComps").GetString("description"));
                    // A project left by the wizard counts as unsaved.
                    Assert.True(IPlugin.Modified);

                    // Ready to edit, validate and save like any project.
                    Assert.Equal("Channel title", Ui.Find<TextBox>(app.Form, "textBoxChannelTitle").Text);
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    Assert.Equal(0, app.ErrorList.Items.Count);
                    string file = TestApp.TempFile(".rcwp");
                    // The save dialog is answered with a temporary path. A successful save clears
                    // Modified.
                    Ui.AnswerFile(file);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    Assert.True(File.Exists(file));
                    Assert.False(IPlugin.Modified);
                    File.Delete(file);
                }
            });
        }

        [Fact]
        public void AtStartTheWizardOpensByItselfUntilItsBoxIsTicked()
        {
            Ui.Run(() =>
            {
                // Registered before TestApp is built, because with showWizard false the wizard
                // opens while the main window starts.
                Ui.Answer<RSSFeedWizard>(wizard =>
                {
                    Ui.Field<CheckBox>(wizard, "checkBoxDontShowWizard").Checked = true;
                    Ui.Click(wizard, "buttonClose");
                });
                using (TestApp app = new TestApp(settings => settings.SetBool("showWizard", false)))
                    Assert.Null(app.Tree.Nodes[0].Tag);
                DataKey written = new DataKey();
                written.Load(TestApp.SettingsFile);
                // Ticking the box writes true back into the settings file, the value TestApp
                // writes by default.
                Assert.True(written.GetBool("showWizard", false));
            });
        }

        [Fact]
        public void TheWizardKeepsToAnUnfilledPageAndACancelKeepsTheOpenProject()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    TreeNode root = app.Tree.Nodes[0];
                    Ui.Find<TextBox>(app.Form, "textBoxChannelTitle").Text = "Kept";
                    Assert.True(IPlugin.Modified);
                    for (int run = 0; run < 2; run++)
                    {
                        // Mono keeps the last DialogResult into the next ShowDialog, and Ui answers
                        // only dialogs whose result is None.
                        Ui.Field<RSSFeedWizard>(app.Form, "m_RSSFeedWizard").DialogResult = DialogResult.None;
                        // Each run expects one message box, answered No. Ui.Run fails the test if
                        // it never opens.
                        Ui.AnswerMessage(DialogResult.No);
                        // The first run walks and closes the wizard. The second checks that it
                        // opens again on page 1 with an empty topic list and an empty title.
                        Ui.Answer<RSSFeedWizard>(run == 0 ? (Action<RSSFeedWizard>)Walk : wizard =>
                        {
                            // Another run starts afresh on the first page.
                            Assert.Same(wizard.m_WizardStep1, Ui.Field<Panel>(wizard, "panel").Controls[0]);
                            Assert.Empty(wizard.List);
                            Assert.Equal("", WizardStep3.textBox.Text);
                            Ui.Click(wizard, "buttonClose");
                        });
                        Ui.Click(app.Form, "WizardToolStripMenuItem");
                    }
                    // Closing the wizard twice left the same root node and the typed title, and
                    // the project stays unsaved.
                    Assert.Same(root, app.Tree.Nodes[0]);
                    Assert.Equal("Kept", Ui.Find<TextBox>(app.Form, "textBoxChannelTitle").Text);
                    Assert.True(IPlugin.Modified);
                }
            });
        }

        /// <summary>
        /// Next stays on a page whose field is empty or wrong; after a new topic, Back cannot
        /// return to the channel's pages.
        /// </summary>
        static void Walk(RSSFeedWizard wizard)
        {
            Panel panel = Ui.Field<Panel>(wizard, "panel");
            Next(wizard);
            // The second Next stays on the type page because no type is selected yet.
            Next(wizard);
            Assert.Same(wizard.m_WizardStep2, panel.Controls[0]);
            wizard.m_WizardStep2.listView.Items[0].Selected = true;
            Next(wizard);
            // A text with no scheme keeps the wizard on the link page.
            Type(wizard.m_WizardStep5.textBoxLink, "not a link", wizard);
            Assert.Same(wizard.m_WizardStep5, panel.Controls[0]);
            Type(wizard.m_WizardStep5.textBoxLink, "http://feed.example/", wizard);
            Type(WizardStep4.textBoxDescription, "Description", wizard);
            Type(WizardStep3.textBox, "Title", wizard);
            // After the title, one page needs only Next before the topic pages.
            Next(wizard);
            Type(wizard.m_WizardStep9.textBoxLink, "http://feed.example/1.html", wizard);
            Type(WizardStep8.textBoxTopicDescription, "Topic description", wizard);
            // Next on the topic title page with nothing typed stays there.
            Next(wizard);
            Assert.Same(wizard.m_WizardStep7, panel.Controls[0]);
            Type(WizardStep7.textBoxTopicTitle, "Topic", wizard);
            Assert.Same(wizard.m_WizardStep10, panel.Controls[0]);
            Ui.Click(wizard.m_WizardStep10, "buttonNewTopic");
            Assert.Same(wizard.m_WizardStep9, panel.Controls[0]);
            // Back is disabled after a new topic, so the channel's finished pages can't be reached
            // again.
            Assert.False(Ui.Field<Button>(wizard, "buttonBack").Enabled);
            Ui.Click(wizard, "buttonClose");
        }

        [Fact]
        public void TheAutocompleteReadsThePageInItsCharsetAndFailsOnAnUnknownOne()
        {
            Ui.Run(() =>
            {
                using (Web web = new Web())
                {
                    // The header's charset wins over the page's; entities and attribute order do not matter.
                    AutocomplateBox box = Read(web.Add("/1251.html", "text/html; charset=windows-1251", Encoding.GetEncoding(1251).GetBytes(
                        "<meta charset=\"utf-8\"><TITLE>Новости</TITLE><meta content='A &amp; B&#33;' name=\"Description\">")), DialogResult.OK);
                    Assert.Equal("Новости", box.Title);
                    Assert.Equal("A & B!", box.Description);
                    // With no charset in the header, the meta tag's ISO-8859-1 is used. Both the
                    // &eacute; entity and the raw byte give é, and a page with no description meta
                    // gives "".
                    box = Read(web.Add("/latin1.html", "text/html", Encoding.GetEncoding(28591).GetBytes(
                        "<meta charset=\"iso-8859-1\"><title>Caf&eacute; é</title>")), DialogResult.OK);
                    Assert.Equal("Café é", box.Title);
                    Assert.Equal("", box.Description);
                    // An unknown header charset fails the fetch, so the box ends with Cancel. The
                    // one-byte body is never read.
                    box = Read(web.Add("/odd.html", "text/html; charset=no-such-charset", new byte[1]), DialogResult.Cancel);
                    Assert.StartsWith(LangDic.GetText("str_Autocompfailed") + "\r\n", box.ExceptionStr);
                }
            });
        }

        static AutocomplateBox Read(string url, DialogResult result)
        {
            // No answer is queued: the box closes itself, with OK on success or Cancel on failure,
            // and ShowDialog returns that result.
            AutocomplateBox box = new AutocomplateBox(url);
            Assert.Equal(result, box.ShowDialog());
            return box;
        }
    }
}
