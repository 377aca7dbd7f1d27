/*
 * Drives the main window's feed editor through TestApp, each test running inside Ui.Run. The tests
 * create projects, fill channel and item fields by their tags, click menu items by their field
 * names, and then check the tree, the error list, the stored DataKey values, saved project files
 * and written XML. Dialogs and message boxes are answered by calls made before the click that
 * opens them, so each Answer call has to come ahead of its Click. Tabs, Type, Fill and Rows are
 * shared by the tests. Rows turns the error list into strings that the asserts compare whole.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// The feed editor from the main window: new project, channel and items, validation, projects
    /// and feed output.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// Returns the TabControl the main form holds under the given field name, such as
        /// tabControlChannel or tabControlItems.
        /// </summary>
        static TabControl Tabs(TestApp app, string name) => Ui.Field<TabControl>(app.Form, name);

        /// <summary>
        /// The text goes into the box with this tag on the named tab control, so it edits whichever
        /// tree node is selected at the time.
        /// </summary>
        static void Type(TestApp app, string tabs, string tag, string text)
        {
            Ui.Find<TextBox>(Tabs(app, tabs), tag).Text = text;
        }

        /// <summary>
        /// Gives one string per error row: the row's ImageIndex, a colon, then its second column,
        /// e.g. "0:The channel has no title.". The enclosure length rows show 1 where the others
        /// show 0, so the prefix tells the two kinds of row apart.
        /// </summary>
        static string[] Rows(TestApp app) => app.ErrorList.Items.Cast<ListViewItem>().Select(r => r.ImageIndex + ":" + r.SubItems[1].Text).ToArray();

        /// <summary>
        /// A project with a filled channel and items of these titles.
        /// </summary>
        static void Fill(TestApp app, params string[] titles)
        {
            // The channel fields are filled first, so a later validation reports only what the
            // items or the test leave empty.
            Type(app, "tabControlChannel", "title", "My feed");
            Type(app, "tabControlChannel", "link", "http://127.0.0.1/feed");
            Type(app, "tabControlChannel", "description", "About things");
            foreach (string title in titles)
            {
                Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                Type(app, "tabControlItems", "title", title);
                Type(app, "tabControlItems", "link", "http://127.0.0.1/" + title);
            }
        }

        [Fact]
        public void NewProjectEditAndValidate()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    // A double-click beside the items, with none selected, leaves the dialog open.
                    DialogResult doubleClick = DialogResult.None;
                    // The new-project dialog is answered ahead of the menu click that opens it.
                    // Inside, the result after a double-click with an empty selection is recorded,
                    // then the second type in the list is picked and confirmed.
                    Ui.Answer<CreateNewProject>(d =>
                    {
                        ListView list = Ui.Field<ListView>(d, "listView");
                        list.SelectedItems.Clear();
                        // DoEvents lets the list handle the selection change before the
                        // double-click, and before OK further down.
                        Application.DoEvents();
                        Ui.Call(list, "OnDoubleClick", EventArgs.Empty);
                        doubleClick = d.DialogResult;
                        list.Items[1].Selected = true;
                        Application.DoEvents();
                        Ui.Click(d, "buttonOk");
                    });
                    Ui.Click(app.Form, "createNewProjectToolStripMenuItem");
                    Assert.Equal(DialogResult.None, doubleClick);
                    // The chosen type shows one channel page and three item pages, and the
                    // enclosure check box starts disabled.
                    Assert.Equal(new[] { "ChannelReqComps" }, Tabs(app, "tabControlChannel").TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.Equal(new[] { "ItemReqComps", "ItemEnclosureComps", "ItemCustomComps" }, Tabs(app, "tabControlItems").TabPages.Cast<TabPage>().Select(p => p.Name));
                    Assert.False(ItemEnclosureComps.This.EnclousureCheckBox.Enabled);

                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    // With no items yet, an empty channel gives only one row per missing channel
                    // field, each with image index 0.
                    Assert.Equal(new[] { "0:The channel has no title.", "0:The channel has no link.", "0:The channel has no description." }, Rows(app));

                    // A click on a row brings up its node and its field.
                    Fill(app, "First", "Second");
                    Assert.Equal(new[] { "First", "Second" }, app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    app.Tree.SelectedNode = app.Tree.Nodes[0];
                    // With the title cleared again there are seven rows: the channel's title row,
                    // then for each of the two items a URL row and a MIME row at 0 and a length
                    // row at 1.
                    Type(app, "tabControlChannel", "title", "");
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    Assert.Equal(new[] { "0:The channel has no title.", "0:The enclosure has no URL.", "0:The enclosure has no MIME type.", "1:The enclosure's length is not set.",
                        "0:The enclosure has no URL.", "0:The enclosure has no MIME type.", "1:The enclosure's length is not set." }, Rows(app));
                    app.ErrorList.Items[0].Selected = true;
                    Ui.Call(app.Form, "OnClickErrorList", null, EventArgs.Empty);
                    // Pending messages are handled before the asserts read the selection and the
                    // focus that the handler set.
                    Application.DoEvents();
                    Assert.Same(app.Tree.Nodes[0], app.Tree.SelectedNode);
                    Assert.True(Ui.Find<TextBox>(Tabs(app, "tabControlChannel"), "title").Focused);

                    // Leaving a node revalidates it in its place in the list.
                    Type(app, "tabControlChannel", "title", "My feed");
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[0];
                    // Typing the title back and leaving the channel node drops its title row:
                    // seven rows less one gives 6, and the item rows keep their places.
                    Assert.Equal(6, app.ErrorList.Items.Count);
                    // The edits mark the project as modified.
                    Assert.True(IPlugin.Modified);
                }
            });
        }

        [Fact]
        public void ItemsAreAddedDeletedClonedMovedAndFound()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp(s => s.SetBool("ABD", true)))
                {
                    app.NewProject(0);
                    Fill(app, "Alpha", "Beta", "Gamma");
                    // Reads the item titles in tree order after each step.
                    Func<string[]> titles = () => app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();

                    // Fill leaves Gamma, the last added item, selected. Moving it up swaps it with
                    // Beta, and moving it down puts it back, still selected.
                    Ui.Click(app.Form, "moveUpToolStripMenuItem");
                    Assert.Equal(new[] { "Alpha", "Gamma", "Beta" }, titles());
                    Ui.Click(app.Form, "moveDownToolStripMenuItem");
                    Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, titles());
                    Assert.Equal("Gamma", app.Tree.SelectedNode.Text);

                    // The clone is inserted after Gamma and is the node edited next. Typing Delta
                    // leaves the original at index 2 with its stored title Gamma, so the two nodes
                    // hold separate keys.
                    Ui.Click(app.Form, "cloneToolStripMenuItem");
                    Assert.Equal(new[] { "Alpha", "Beta", "Gamma", "Gamma" }, titles());
                    Type(app, "tabControlItems", "title", "Delta");
                    Assert.Equal("Gamma", ((DataKey)app.Tree.Nodes[0].Nodes[2].Tag).GetSubKey("FeedItemReqComps").GetString("title"));

                    app.Tree.Focus();
                    Application.DoEvents();
                    // No to the confirmation keeps all four items. The check on the text ties this
                    // answer to the delete question.
                    Ui.AnswerMessage(DialogResult.No, text => Assert.Contains("Delete the selected item?", text));
                    Ui.Click(app.Form, "deleteItemToolStripMenuItem");
                    Assert.Equal(4, titles().Length);
                    app.Tree.Focus();
                    Application.DoEvents();
                    // Yes removes the selected node, which is the clone, leaving the three titles
                    // Fill made.
                    Ui.AnswerMessage(DialogResult.Yes);
                    Ui.Click(app.Form, "deleteItemToolStripMenuItem");
                    Assert.Equal(new[] { "Alpha", "Beta", "Gamma" }, titles());
                }
            });
        }

        [Fact]
        public void FindNextGoesThroughTheMatchesAndWrapsToTheFirst()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    Fill(app, "Alpha", "Alpine", "Beta");
                    Tabs(app, "tabControl1").SelectedIndex = 1;
                    TextBox search = Ui.Field<TextBox>(app.Form, "textBoxSearch");
                    // Sets the search text, clicks Find Next once and returns the title of the
                    // node it selected. "alp" finds Alpha, so matching ignores case.
                    Func<string, string> find = text =>
                    {
                        search.Text = text;
                        Ui.Click(app.Form, "buttonFindNext");
                        return app.Tree.SelectedNode.Text;
                    };
                    // Past a last item that does not match, and past a last one that does.
                    Assert.Equal(new[] { "Alpha", "Alpine", "Alpha", "Alpine" }, new[] { "alp", "alp", "alp", "alp" }.Select(find).ToArray());
                    // A changed search text starts again from the top: after Alpine the first "a"
                    // finds Alpha, not Beta. The fourth "a" wraps from Beta back to Alpha.
                    Assert.Equal(new[] { "Alpha", "Alpine", "Beta", "Alpha" }, new[] { "a", "a", "a", "a" }.Select(find).ToArray());
                    // With no match, the selected node stays Alpha, where the last search left it.
                    Assert.Equal("Alpha", find("nothing"));
                }
            });
        }

        [Fact]
        public void AnEnclosureTakesTheLengthOfAFileOverABillionBytes()
        {
            // SetLength gives the new file 1500000000 bytes without writing them. The stream is
            // closed before the app reads the file.
            string file = TestApp.TempFile(".mp3");
            using (FileStream sparse = File.Create(file))
                sparse.SetLength(1500000000);
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(1);
                    Fill(app, "First");
                    TabControl tabs = Tabs(app, "tabControlItems");
                    // Page 1 of the item tabs holds the enclosure fields; its check box is turned
                    // on before the size button is used.
                    tabs.SelectedIndex = 1;
                    Ui.Find<CheckBox>(tabs, "checkBoxEnclosure").Checked = true;
                    // The file dialog is answered with the large file, so the button fills the
                    // length field from it.
                    Ui.AnswerFile(file);
                    Ui.Find<Button>(tabs, "buttonGetSizeAndMime").PerformClick();
                    Assert.Equal(1500000000, Ui.Find<NumericUpDown>(tabs, "length").Value);
                }
            });
            // The file is deleted outside Ui.Run, after the app has been disposed.
            File.Delete(file);
        }

        [Fact]
        public void EditsOnATabThatIsLeftAreKeptWhenTheNodeChanges()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(2);
                    Fill(app, "Alpha", "Gamma");
                    // Gamma, added last, is the selected item, so this description is its own. Its
                    // page is then left for page 1 before the node changes.
                    Type(app, "tabControlItems", "description", "About gamma");
                    Tabs(app, "tabControlItems").SelectedIndex = 1;
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[0];
                    // Leaving the node stored the typed description in Gamma's key, even though
                    // its page was no longer shown.
                    Assert.Equal("About gamma", ((DataKey)app.Tree.Nodes[0].Nodes[1].Tag).GetSubKey("FeedItemReqComps").GetString("description"));

                    app.Tree.SelectedNode = app.Tree.Nodes[0];
                    Type(app, "tabControlChannel", "title", "Other feed");
                    Tabs(app, "tabControlChannel").SelectedIndex = 1;
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[0];
                    // The same holds for the channel: the title edit survives a switch to channel
                    // page 1 and then to an item.
                    Assert.Equal("Other feed", ((DataKey)app.Tree.Nodes[0].Tag).GetSubKey("FeedChannelReqComps").GetString("title"));
                }
            });
        }

        [Fact]
        public void AProjectSavedAndOpenedAgainShowsTheSameTreeAndValues()
        {
            Ui.Run(() =>
            {
                string project = TestApp.TempFile(".rcwp");
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    Fill(app, "First", "Second");
                    // A .rcwp answer to the Save As dialog saves the project, clears Modified, and
                    // puts the path in the form's title after the program's name.
                    Ui.AnswerFile(project);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    Assert.False(IPlugin.Modified);
                    Assert.Equal("RSS Channel Writer - " + project, app.Form.Text);

                    // A fresh project is made first, so the tree and fields shown afterwards can
                    // come only from the opened file.
                    app.NewProject(0);
                    Ui.AnswerFile(project);
                    Ui.Click(app.Form, "OpenFile");
                    Assert.Equal(new[] { "First", "Second" }, app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
                    Assert.Equal("My feed", Ui.Find<TextBox>(Tabs(app, "tabControlChannel"), "title").Text);
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[1];
                    Assert.Equal("http://127.0.0.1/Second", Ui.Find<TextBox>(Tabs(app, "tabControlItems"), "link").Text);
                    // The filled project opens with no error rows.
                    Assert.Empty(app.ErrorList.Items);
                }
                File.Delete(project);
            });
        }

        [Fact]
        public void SaveAsXmlWritesTheFeedAfterTheQuestions()
        {
            Ui.Run(() =>
            {
                string feed = TestApp.TempFile(".xml");
                using (TestApp app = new TestApp(s => s.SetBool("VS", true)))
                {
                    app.NewProject(0);
                    Fill(app, "First", "Second");
                    // Only the second item's link is spoiled, and the written feed keeps it as
                    // typed.
                    Type(app, "tabControlItems", "link", "not a link");

                    // Yes to the unregistered copy's question opens Register and writes nothing.
                    Ui.AnswerFile(feed);
                    Ui.AnswerMessage(DialogResult.Yes);
                    Ui.Answer<RegisterForm>(register => register.DialogResult = DialogResult.Cancel);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    Assert.False(File.Exists(feed));

                    // No to the first question leads on to the error count question. No there also
                    // leaves the file unwritten.
                    Ui.AnswerFile(feed);
                    Ui.AnswerMessage(DialogResult.No);
                    Ui.AnswerMessage(DialogResult.No, text => Assert.Equal("The feed has 1 error(s) and 0 warning(s). Write it anyway?", text));
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    Assert.False(File.Exists(feed));

                    // No and then Yes writes the file.
                    Ui.AnswerFile(feed);
                    Ui.AnswerMessage(DialogResult.No);
                    Ui.AnswerMessage(DialogResult.Yes);
                    Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
                    XmlDocument doc = new XmlDocument();
                    doc.Load(feed);
                    // The root is rss at version 2.0, the channel values and both item titles
                    // appear in order, and no enclosure element is written since no enclosure was
                    // checked.
                    Assert.Equal("2.0", doc.DocumentElement.GetAttribute("version"));
                    Assert.Equal("My feed", doc.SelectSingleNode("/rss/channel/title").InnerText);
                    Assert.Equal("About things", doc.SelectSingleNode("/rss/channel/description").InnerText);
                    Assert.Equal(new[] { "First", "Second" }, doc.SelectNodes("/rss/channel/item/title").Cast<XmlNode>().Select(n => n.InnerText));
                    Assert.Equal("not a link", doc.SelectSingleNode("/rss/channel/item[2]/link").InnerText);
                    Assert.Null(doc.SelectSingleNode("/rss/channel/item/enclosure"));

                }
                File.Delete(feed);
            });
        }

        [Fact]
        public void PreviewsShowTheWrittenFeed()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(0);
                    Fill(app, "First");
                    // The text is read once the preview is closed: under Mono, reading a large text
                    // box inside the dialog's own loop keeps the dialog from closing.
                    TextBox shown = Ui.Field<RssPreview>(app.Form, "m_RSSPreview").PreviewTextBox;
                    // The XML preview asks one question first, answered No. The HTML preview below
                    // asks none.
                    Ui.AnswerMessage(DialogResult.No);
                    Ui.Answer<RssPreview>(preview => preview.DialogResult = DialogResult.Cancel);
                    Ui.Click(app.Form, "PreviewFeedXmlPreview");
                    Assert.Contains("<title>First</title>", shown.Text);
                    // GeneratedFileName is left ending in .xml after the XML preview.
                    Assert.EndsWith(".xml", MainForm.GeneratedFileName);

                    Ui.Answer<RssPreview>(preview => preview.DialogResult = DialogResult.Cancel);
                    Ui.Click(app.Form, "PreviewFeedHtmlPreview");
                    // The HTML text has one heading per item that links its title to its link,
                    // here the link Fill gave First.
                    Assert.Contains("<h2><a href=\"http://127.0.0.1/First\">First</a></h2>", shown.Text);
                }
            });
        }
    }
}
