/*
 * Exercises the iTunes feed type from the main window. Fill builds a project with every iTunes
 * channel field set, two top-level categories and one subcategory checked, and one item. The tests
 * then validate it and follow an error to its field, save it as XML and read the itunes elements
 * back with XPath, and save both a project and a feed and open each into a fresh project.
 * AssertFilled then checks that every value came back. Text and combo boxes are looked up by key
 * in the channel tab control, and categories in the static tree of ChanneliTunesComps.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The iTunes feed type from the main window: its channel page, validation, the written feed,
    /// the project and the opened feed.
    /// </summary>
    public class ITunesTests
    {
        /// <summary>
        /// The channel tab control, which holds both the required page and the iTunes page, so one
        /// lookup reaches fields on either.
        /// </summary>
        static Control Channel(TestApp app) => Ui.Field<TabControl>(app.Form, "tabControlChannel");

        static void Type(TestApp app, string tag, string text) => Ui.Find<TextBox>(Channel(app), tag).Text = text;

        /// <summary>
        /// Resolves "Top" or "Top/Sub" to a tree node. The first part is looked up among the root
        /// nodes and the second, if there is one, among that node's children, so "Arts/Design"
        /// gives the Design child of Arts. Any part after the second is ignored.
        /// </summary>
        static TreeNode Category(string path)
        {
            string[] names = path.Split('/');
            TreeNode node = ChanneliTunesComps.FindCategory(ChanneliTunesComps.TreeViewiTunes.Nodes, names[0]);
            return names.Length == 1 ? node : ChanneliTunesComps.FindCategory(node.Nodes, names[1]);
        }

        /// <summary>
        /// A new iTunes project with its channel and iTunes tab filled, two categories checked (one
        /// with a subcategory) and one item.
        /// </summary>
        static void Fill(TestApp app, string email)
        {
            // Starts the project with type 2, which AssertFilled later expects to read back with
            // the ID "iTunes".
            app.NewProject(2);
            Type(app, "title", "Pod");
            Type(app, "link", "http://127.0.0.1/pod");
            Type(app, "description", "A podcast");
            Type(app, "summary", "All about pods");
            Type(app, "subtitle", "Pods");
            Type(app, "keywords", "pod, cast");
            Type(app, "author", "Ann");
            Type(app, "image", "http://127.0.0.1/pod.jpg");
            Type(app, "name", "Ann Owner");
            Type(app, "email", email);
            // Combo indices 2 and 3 are the ones the saved XML shows as "no" for itunes:block and
            // "clean" for itunes:explicit.
            Ui.Find<ComboBox>(Channel(app), "block").SelectedIndex = 2;
            Ui.Find<ComboBox>(Channel(app), "explicit").SelectedIndex = 3;
            Category("Arts").Checked = true;
            Category("Arts/Design").Checked = true;
            Category("Comedy").Checked = true;
            Ui.Click(app.Form, "addNewItemToolStripMenuItem");
            // The item's title is set on the items tab control; AssertFilled expects it as the
            // first child of the channel node.
            Ui.Find<TextBox>(Ui.Field<TabControl>(app.Form, "tabControlItems"), "title").Text = "Episode";
        }

        /// <summary>
        /// Walks the root nodes and their direct children in tree order and joins the Tags of the
        /// checked ones with commas. The Tags hold slash paths, so after Fill this gives
        /// "Arts,Arts/Design,Comedy".
        /// </summary>
        static string Checked() => string.Join(",", ChanneliTunesComps.TreeViewiTunes.Nodes.Cast<TreeNode>()
            .SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Where(n => n.Checked).Select(n => n.Tag));

        static void AssertFilled(TestApp app)
        {
            Assert.Equal("iTunes", Ui.Field<RSSType>(app.Form, "m_RSSType").ID);
            // Selects the channel node, the first root, before the channel tabs are read.
            app.Tree.SelectedNode = app.Tree.Nodes[0];
            Assert.Equal("All about pods|Pods|pod, cast|Ann|http://127.0.0.1/pod.jpg|Ann Owner|ann@example.com",
                string.Join("|", new[] { "summary", "subtitle", "keywords", "author", "image", "name", "email" }.Select(t => Ui.Find<TextBox>(Channel(app), t).Text)));
            Assert.Equal(2, Ui.Find<ComboBox>(Channel(app), "block").SelectedIndex);
            Assert.Equal(3, Ui.Find<ComboBox>(Channel(app), "explicit").SelectedIndex);
            Assert.Equal("Arts,Arts/Design,Comedy", Checked());
            Assert.Equal("Episode", app.Tree.Nodes[0].Nodes[0].Text);
        }

        [Fact]
        public void ValidationReportsTheITunesErrorsAndLeadsToTheField()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    Fill(app, "not an address");
                    // The iTunes type adds its own channel tab after the required one.
                    Assert.Equal(new[] { "ChannelReqComps", "ChanneliTunesComps" }, Ui.Field<TabControl>(app.Form, "tabControlChannel").TabPages.Cast<TabPage>().Select(p => p.Name));
                    app.Tree.SelectedNode = app.Tree.Nodes[0];
                    // After Fill's bad e-mail, three more faults are made: an image that is not a
                    // URL, and an empty summary and subtitle.
                    Type(app, "image", "no url");
                    Type(app, "summary", "");
                    Type(app, "subtitle", "");
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    ListView errors = app.ErrorList;
                    // The messages sit in the second column and must appear in this order: image,
                    // e-mail, summary, subtitle.
                    Assert.Equal(new[] { "The iTunes image URL is not a valid URL.", "The owner's e-mail is not a valid e-mail address.", "The iTunes summary is empty.", "The iTunes subtitle is empty." },
                        errors.Items.Cast<ListViewItem>().Select(r => r.SubItems[1].Text));

                    // Selecting the e-mail row and calling the list's click handler directly must
                    // move the focus to the e-mail box. DoEvents lets the focus change be
                    // processed before Focused is read.
                    errors.Items[1].Selected = true;
                    Ui.Call(app.Form, "OnClickErrorList", null, EventArgs.Empty);
                    Application.DoEvents();
                    Assert.True(Ui.Find<TextBox>(Channel(app), "email").Focused);
                }
            });
        }

        [Fact]
        public void SaveAsXmlWritesTheITunesElements()
        {
            Ui.Run(() =>
            {
                string feed = TestApp.TempFile(".xml"), noName = TestApp.TempFile(".xml");
                using (TestApp app = new TestApp())
                {
                    Fill(app, "ann@example.com");
                    Ui.AnswerFile(feed);
                    // The question raised by the XML save is answered No, and the file is still
                    // expected to be written.
                    Ui.AnswerMessage(DialogResult.No);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    // The owner's e-mail without a name.
                    app.Tree.SelectedNode = app.Tree.Nodes[0];
                    // With the name cleared, the second save must still write
                    // itunes:owner/itunes:email but leave out itunes:name.
                    Type(app, "name", "");
                    Ui.AnswerFile(noName);
                    Ui.AnswerMessage(DialogResult.No);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(feed);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("itunes", ITunesType.m_NamespaceURL);
                // Maps a path below /rss/channel to its inner text, or to null when the element is
                // absent, so the absence checks use the same helper.
                Func<string, string> text = path => doc.SelectSingleNode("/rss/channel/" + path, ns)?.InnerText;
                Assert.Equal("All about pods|Pods|pod, cast|Ann|no|clean|Ann Owner|ann@example.com",
                    string.Join("|", new[] { "itunes:summary", "itunes:subtitle", "itunes:keywords", "itunes:author", "itunes:block", "itunes:explicit", "itunes:owner/itunes:name", "itunes:owner/itunes:email" }.Select(text)));
                // The image is written as the href attribute of itunes:image, not as element text.
                Assert.Equal("http://127.0.0.1/pod.jpg", ((XmlElement)doc.SelectSingleNode("/rss/channel/itunes:image", ns)).GetAttribute("href"));
                // No new-feed URL was entered, so that element must not be written.
                Assert.Null(text("itunes:new-feed-url"));
                // The union returns top-level categories and nested ones in document order, so
                // Design comes after Arts and before Comedy. The next line checks that Design is
                // nested inside Arts.
                Assert.Equal(new[] { "Arts", "Design", "Comedy" }, doc.SelectNodes("/rss/channel/itunes:category | /rss/channel/itunes:category/itunes:category", ns)
                    .Cast<XmlElement>().Select(e => e.GetAttribute("text")));
                Assert.Equal("Arts", ((XmlElement)doc.SelectSingleNode("//itunes:category[@text='Design']", ns).ParentNode).GetAttribute("text"));
                doc.Load(noName);
                Assert.Equal("ann@example.com", text("itunes:owner/itunes:email"));
                Assert.Null(text("itunes:owner/itunes:name"));
                File.Delete(feed);
                File.Delete(noName);
            });
        }

        [Fact]
        public void TheProjectAndTheWrittenFeedOpenWithAllTheITunesValues()
        {
            Ui.Run(() =>
            {
                string project = TestApp.TempFile(".rcwp");
                string feed = TestApp.TempFile(".xml");
                using (TestApp app = new TestApp())
                {
                    Fill(app, "ann@example.com");
                    Ui.AnswerFile(feed);
                    Ui.AnswerMessage(DialogResult.No);
                    // The same project is written twice: first as a feed, with its question
                    // answered No, then as a project file, for which only a file answer is queued.
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    Ui.AnswerFile(project);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");

                    // Each file is opened into a fresh iTunes project with no category checked, so
                    // the category check in AssertFilled only passes if the opened file restores
                    // them.
                    foreach (string file in new[] { project, feed })
                    {
                        app.NewProject(2);
                        Assert.Equal("", Checked());
                        // Opened from an item's iTunes tab, with the focus in the tree.
                        Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                        Ui.Field<TabControl>(app.Form, "tabControlItems").SelectedIndex = 3;
                        app.Tree.Focus();
                        // The No for the question the open raises and the file to open are both
                        // queued before the click.
                        Ui.AnswerMessage(DialogResult.No);
                        Ui.AnswerFile(file);
                        Ui.Click(app.Form, "OpenFile");
                        AssertFilled(app);
                    }
                }
                File.Delete(project);
                File.Delete(feed);
            });
        }
    }
}
