/*
 * Exercises FroogleType, the project type whose items carry an extra set of fields chosen by a
 * FroogleSubTypes value, both through the main window and directly. Window tests create project
 * type 3 with a sub-type, fill the sub-type's pages found by their class names, use the Set
 * dialogs, validate, save projects and feeds, and open them again. Item values are read from the
 * FeedItemFroogleComps key under each item's DataKey, split into ReqComps, RecComps and OptComps.
 * Direct tests build such keys with NewItem, write them with PostBuildItem, read them back with
 * PostLoadItem and compare them whole with AssertSame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELVOVEX.NET;
using Xunit;
using Sub = RSS2009NG.FroogleType.FroogleSubTypes;

namespace RSS2009NG.Tests
{
    public class FroogleTests
    {
        /// <summary>
        /// The namespace URI of the sub-type elements. Feed asserts bind it to the prefix g, and
        /// hand-made XML declares it on the item.
        /// </summary>
        const string G = "http://base.google.com/ns/1.0";

        /// <summary>
        /// The cast holds only once the open project is of this type; any other RSSType throws.
        /// </summary>
        static FroogleType Type(TestApp app) => (FroogleType)Ui.Field<RSSType>(app.Form, "m_RSSType");

        /// <summary>
        /// Finds a page by the name of its class, e.g. JobsReqComps.
        /// </summary>
        static T Page<T>(TestApp app) where T : Control => Ui.Find<T>(app.Form, typeof(T).Name);

        /// <summary>
        /// Sets Text on any control found by its tag, whether a text box on a page or a field of a
        /// dialog.
        /// </summary>
        static void Text(Control page, string tag, string text) => Ui.Find<Control>(page, tag).Text = text;

        /// <summary>
        /// Reaches one part of an item node's sub-type values: ReqComps, RecComps or OptComps.
        /// </summary>
        static DataKey FroogleKey(TreeNode item, string part) => ((DataKey)item.Tag).GetSubKey("FeedItemFroogleComps").GetSubKey(part);

        /// <summary>
        /// Returns the ErrorListInfo that each error row carries in its Tag, in list order. Tests
        /// drop the channel's rows by comparing ErrorDataKey with the channel node's Tag.
        /// </summary>
        static RSSType.ErrorListInfo[] Errors(TestApp app) => app.ErrorList.Items.Cast<ListViewItem>().Select(r => (RSSType.ErrorListInfo)r.Tag).ToArray();

        /// <summary>
        /// Clicks a button that opens a dialog the program keeps. Mono's ShowDialog keeps the last
        /// DialogResult, and Ui answers only dialogs that have none.
        /// </summary>
        static void Reopen(object owner, string button, params string[] dialogs)
        {
            foreach (string dialog in dialogs)
                Ui.Field<Form>(owner, dialog).DialogResult = DialogResult.None;
            Ui.Click(owner, button);
        }

        /// <summary>
        /// A Jobs project with two filled items, the location set through the Set dialog.
        /// </summary>
        static TestApp TwoJobs()
        {
            // The caller owns the returned app and disposes it.
            TestApp app = new TestApp();
            app.NewProject(3, (int)Sub.Jobs);
            // Each new item is the one selected, so the fields and the location set next go to it.
            // The first name's item ends up first, and the second name's item ends up second and
            // still selected.
            foreach (string name in new[] { "ACME", "Initech" })
            {
                Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                Text(Page<ItemReqComps>(app), "title", name + " job");
                Text(Page<JobsReqComps>(app), "employer", name);
                Text(Page<JobsReqComps>(app), "job_function", "Sales");
                // The location dialog is answered before Reopen clears its last result and clicks
                // Set.
                Ui.Answer<SetLocation>(d => { Text(d, "textBoxSetLocation", name + " Street 1, Berlin"); Ui.Click(d, "buttonSetLocationOk"); });
                Reopen(Page<JobsReqComps>(app), "buttonSet", "m_SetLocation");
            }
            return app;
        }

        /// <summary>
        /// Saves to a new temporary file with the given extension and returns its path for the
        /// caller to delete. A .rcwp target saves the project. An .xml target writes the feed after
        /// a No to the first question, as the editor's Save As does.
        /// </summary>
        static string SaveAs(TestApp app, string extension)
        {
            string file = TestApp.TempFile(extension);
            Ui.AnswerFile(file);
            if (extension == ".xml")
                Ui.AnswerMessage(DialogResult.No);
            Ui.Click(app.Form, "saveCurrentProjectAsToolStripMenuItem");
            return file;
        }

        [Fact]
        public void NewGoogleProjectShowsTheSubTypesPages()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(3, (int)Sub.Recipes);
                    // The Recipes choice names the tool strip label and is stored on the channel
                    // key, and its item page shows two tabs.
                    Assert.Equal("Google RSS: Recipes", Ui.Field<ToolStripLabel>(app.Form, "toolStripLabelType").Text);
                    Assert.Equal((int)Sub.Recipes, ((DataKey)app.Tree.Nodes[0].Tag).GetInt("FroogleSelectedType", -1));
                    TabControl tabs = Ui.Field<TabControl>(Page<ItemFroogleComps>(app), "tabControlFroogle");
                    Assert.Equal(new[] { "Required", "Recommended" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));

                    // Cancel in the chooser abandons the new project.
                    Ui.Answer<CreateNewProject>(d => { Ui.Field<ListView>(d, "listView").Items[3].Selected = true; Application.DoEvents(); Ui.Click(d, "buttonOk"); });
                    Ui.Answer<FroogleFeedTypesChooser>(d => Ui.Click(d, "buttonFroogleTypesCancel"));
                    object channel = app.Tree.Nodes[0].Tag;
                    Reopen(app.Form, "createNewProjectToolStripMenuItem", "m_CreateNewProject", "m_FroogleFeedTypesChooser");
                    // After Cancel the channel node still holds the same key object, and the page
                    // keeps its two Recipes tabs.
                    Assert.Same(channel, app.Tree.Nodes[0].Tag);
                    Assert.Equal(2, tabs.TabCount);
                }
            });
        }

        [Fact]
        public void SetDialogsHandBackTheTextOnOkOnly()
        {
            Ui.Run(() =>
            {
                using (TestApp app = TwoJobs())
                {
                    // The second item is still selected after TwoJobs, so its location is shown.
                    TextBox location = Ui.Find<TextBox>(Page<JobsReqComps>(app), "location");
                    Assert.Equal("Initech Street 1, Berlin", location.Text);
                    Ui.Answer<SetLocation>(d => { Text(d, "textBoxSetLocation", "elsewhere"); Ui.Click(d, "buttonSetLocationCancel"); });
                    Reopen(Page<JobsReqComps>(app), "buttonSet", "m_SetLocation");
                    // Cancel leaves the box as it was even though the dialog's text had been
                    // changed.
                    Assert.Equal("Initech Street 1, Berlin", location.Text);
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    // The first item's stored location is still its own, not the one last set on
                    // the second item.
                    Assert.Equal("ACME Street 1, Berlin", FroogleKey(app.Tree.Nodes[0].Nodes[0], "ReqComps").GetString("location"));
                }
                using (TestApp app = new TestApp())
                {
                    app.NewProject(3, (int)Sub.Recipes);
                    Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                    // Tab 1, Recommended, holds the Recipes page with the image links button.
                    Ui.Field<TabControl>(Page<ItemFroogleComps>(app), "tabControlFroogle").SelectedIndex = 1;
                    FroogleRecipesRecComps rec = Page<FroogleRecipesRecComps>(app);
                    Ui.Answer<AddAllImagesLinks>(d => { Text(d, "textBoxImageLinks", "a.jpg\r\n\r\nb.jpg"); Ui.Click(d, "buttonImageLinksOk"); });
                    Ui.Click(rec, "buttonSet");
                    // Blank lines are dropped and each link is followed by a comma: a.jpg, an
                    // empty line and b.jpg give "a.jpg,b.jpg,".
                    Assert.Equal("a.jpg,b.jpg,", Ui.Find<TextBox>(rec, "image_link").Text);
                }
            });
        }

        [Fact]
        public void ValidateReportsTheMissingRequiredFieldsOfTheSubType()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(3, (int)Sub.Housing);
                    Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                    Text(Page<ItemReqComps>(app), "title", "House");
                    // The first item fills all three required fields: a listing type, a price with
                    // cents, and a location set through the dialog.
                    Ui.Find<ComboBox>(Page<FroogleHousingReqComps>(app), "listing_type").SelectedIndex = 3;
                    Ui.Find<NumericUpDown>(Page<FroogleHousingReqComps>(app), "price").Value = 250000.50m;
                    Ui.Answer<SetLocation>(d => { Text(d, "textBoxSetLocation", "Main St 2"); Ui.Click(d, "buttonSetLocationOk"); });
                    Ui.Click(Page<FroogleHousingReqComps>(app), "buttonSet");
                    // The second item gets only a title.
                    Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                    Text(Page<ItemReqComps>(app), "title", "Empty");
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");

                    var rows = Errors(app).Where(r => r.ErrorDataKey != app.Tree.Nodes[0].Tag).ToList();
                    // With the channel's rows left out, every remaining row belongs to the second
                    // item at node index 1. The rows name the three required fields in the order
                    // listing_type, price, location.
                    Assert.All(rows, r => Assert.Equal(1, RSSType.GetTreeViewNodeIndex(r.ErrorDataKey)));
                    Assert.Equal(new[] { "listing_type", "price", "location" }, rows.Select(r => r.ControlName));
                    Assert.Equal("The housing item has no listing type.", rows[0].Message);
                }
            });
        }

        [Fact]
        public void SaveAsFeedWritesTheGoogleFields()
        {
            Ui.Run(() =>
            {
                using (TestApp app = TwoJobs())
                {
                    // Only the selected second item gets a checked publish date.
                    Ui.Find<CheckBox>(Page<JobsRecComps>(app), "checkBoxPublishDate").Checked = true;
                    Ui.Find<DateTimePicker>(Page<JobsRecComps>(app), "publish_date").Value = new DateTime(2009, 3, 4, 5, 6, 7);
                    string file = SaveAs(app, ".xml");
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file);
                    File.Delete(file);
                    XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                    ns.AddNamespace("g", G);

                    // The root element declares the g prefix with the namespace in G.
                    Assert.Equal(G, doc.DocumentElement.GetAttribute("xmlns:g"));
                    XmlNodeList items = doc.SelectNodes("/rss/channel/item");
                    Assert.Equal("ACME", items[0].SelectSingleNode("g:employer", ns).InnerText);
                    Assert.Equal("Initech Street 1, Berlin", items[1].SelectSingleNode("g:location", ns).InnerText);
                    Assert.Equal("Sales", items[1].SelectSingleNode("g:job_function", ns).InnerText);
                    // The first item, whose date box was never checked, has no publish_date. The
                    // second item's date is written as year-month-day, T, then hours, minutes and
                    // seconds, with no offset.
                    Assert.Null(items[0].SelectSingleNode("g:publish_date", ns));
                    Assert.Equal("2009-03-04T05:06:07", items[1].SelectSingleNode("g:publish_date", ns).InnerText);
                }
            });
        }

        [Fact]
        public void ProjectFileKeepsTheSubTypeAndValues()
        {
            Ui.Run(() =>
            {
                string file;
                using (TestApp app = TwoJobs())
                    file = SaveAs(app, ".rcwp");
                using (TestApp app = new TestApp())
                {
                    Ui.AnswerFile(file);
                    Ui.Click(app.Form, "OpenFile");
                    File.Delete(file);
                    // Both the form's type and the item page take the sub-type back from the file.
                    Assert.Equal((int)Sub.Jobs, Type(app).FroogleSelectedType);
                    Assert.Equal((int)Sub.Jobs, Page<ItemFroogleComps>(app).FroogleSelectedType);
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[1];
                    Assert.Equal("Initech", Ui.Find<TextBox>(Page<JobsReqComps>(app), "employer").Text);
                    Assert.Equal("Initech Street 1, Berlin", Ui.Find<TextBox>(Page<JobsReqComps>(app), "location").Text);
                }
            });
        }

        [Fact]
        public void OpeningTheWrittenFeedLoadsTheValuesBack()
        {
            Ui.Run(() =>
            {
                string file;
                DataKey[] written;
                using (TestApp app = TwoJobs())
                {
                    file = SaveAs(app, ".xml");
                    // The written ReqComps keys are kept past the app's disposal, to be compared
                    // with what is read back.
                    written = app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => FroogleKey(n, "ReqComps")).ToArray();
                }
                using (TestApp app = new TestApp())
                {
                    // Opening a feed asks for its sub-type, so Jobs is picked in the combo box
                    // before OK.
                    Ui.Answer<FroogleFeedTypesChooser>(d => { d.comboBoxFroogleTypes.SelectedIndex = (int)Sub.Jobs; Ui.Click(d, "buttonFroogleTypesOk"); });
                    Ui.AnswerFile(file);
                    Ui.Click(app.Form, "OpenFile");
                    File.Delete(file);
                    Assert.Equal(2, app.Tree.Nodes[0].Nodes.Count);
                    for (int i = 0; i < 2; i++)
                        AssertSame(written[i], FroogleKey(app.Tree.Nodes[0].Nodes[i], "ReqComps"));
                }
            });
        }

        [Fact]
        public void ProductFieldsGoFromThePageToTheFeedAndBack()
        {
            Ui.Run(() =>
            {
                string project, feed;
                DataKey[] written;
                using (TestApp app = new TestApp())
                {
                    app.NewProject(3, (int)Sub.Products);
                    foreach (string id in new[] { "p1", "p2" })
                    {
                        Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                        Text(Page<ItemReqComps>(app), "title", "Product " + id);
                        Text(Page<FroogleProductsReqComps>(app), "id", id);
                        Ui.Find<NumericUpDown>(Page<FroogleProductsReqComps>(app), "price").Value = 12.5m;
                        // p1 gets condition new and p2 an empty one, so only p2 can fail on it.
                        Text(Page<FroogleProductsReqComps>(app), "condition", id == "p1" ? "new" : "");
                    }

                    // The empty condition is FroogleType's error, and a click on it brings up the field.
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[0];
                    var rows = Errors(app).Where(r => r.ErrorDataKey != app.Tree.Nodes[0].Tag).ToList();
                    // One item row is left: node index 1 (p2), the control condition, and
                    // FroogleType's message.
                    Assert.Equal(new[] { "1 condition The product has no condition." }, rows.Select(r => RSSType.GetTreeViewNodeIndex(r.ErrorDataKey) + " " + r.ControlName + " " + r.Message));
                    // rows is filtered, so the row's index in the whole list is looked up again
                    // before that row is selected in the ErrorList.
                    app.ErrorList.Items[Errors(app).ToList().IndexOf(rows[0])].Selected = true;
                    Ui.Call(app.Form, "OnClickErrorList", null, EventArgs.Empty);
                    Application.DoEvents();
                    TextBox condition = Ui.Find<TextBox>(Page<FroogleProductsReqComps>(app), "condition");
                    // The handler brings up p2's page with the condition box focused.
                    Assert.True(condition.Focused);
                    condition.Text = "used";
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    // With condition set to used, neither item gives a row; only channel rows may
                    // remain.
                    Assert.DoesNotContain(Errors(app), r => r.ErrorDataKey != app.Tree.Nodes[0].Tag);

                    project = SaveAs(app, ".rcwp");
                    // Both saves run on the same app, the feed after the project.
                    feed = SaveAs(app, ".xml");
                    written = app.Tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => FroogleKey(n, "ReqComps")).ToArray();
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(feed);
                XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
                ns.AddNamespace("g", G);
                // Gives each item's id, price and condition in order. The price 12.5m is written
                // as 12.5.
                Assert.Equal(new[] { "p1 12.5 new", "p2 12.5 used" }, doc.SelectNodes("/rss/channel/item").Cast<XmlNode>()
                    .Select(i => string.Join(" ", new[] { "id", "price", "condition" }.Select(n => i.SelectSingleNode("g:" + n, ns).InnerText))));

                // The project and the written feed open with the same values.
                foreach (string file in new[] { project, feed })
                    using (TestApp app = new TestApp())
                    {
                        if (file == feed)
                        {
                            // Opened with the focus in a field of the Google Base page.
                            app.NewProject(3, (int)Sub.Products);
                            Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                            // Item tab 3 holds the sub-type page, whose id box takes the focus
                            // before the open.
                            Ui.Field<TabControl>(app.Form, "tabControlItems").SelectedIndex = 3;
                            TextBox id = Ui.Find<TextBox>(Page<FroogleProductsReqComps>(app), "id");
                            id.Focus();
                            Assert.True(id.Focused);
                            // When this app opens the feed, one question, answered No, comes
                            // before the chooser.
                            Ui.AnswerMessage(DialogResult.No);
                            Ui.Answer<FroogleFeedTypesChooser>(d => { d.comboBoxFroogleTypes.SelectedIndex = (int)Sub.Products; Ui.Click(d, "buttonFroogleTypesOk"); });
                        }
                        Ui.AnswerFile(file);
                        Ui.Click(app.Form, "OpenFile");
                        File.Delete(file);
                        for (int i = 0; i < 2; i++)
                            foreach (string name in new[] { "id", "price", "condition" })
                                Assert.Equal(written[i].GetValue(name), FroogleKey(app.Tree.Nodes[0].Nodes[i], "ReqComps").GetValue(name));
                        app.Tree.SelectedNode = app.Tree.Nodes[0].Nodes[1];
                        // p2's condition box shows the corrected value once its node is selected.
                        Assert.Equal("used", Ui.Find<TextBox>(Page<FroogleProductsReqComps>(app), "condition").Text);
                    }
            });
        }

        [Fact]
        public void EverySubTypeShowsItsRequiredFields()
        {
            // In the order of FroogleSubTypes: the values FroogleType requires of each sub-type.
            string[][] required =
            {
                new[] { "location", "start", "end" },
                new[] { "listing_type", "price", "location" },
                new[] { "employer", "job_function", "location" },
                new[] { "id", "price", "condition" },
                new[] { "condition", "location", "make", "model", "price", "year" },
                new[] { "main_ingredient", "servings" },
                new[] { "name_of_item_reviewed", "rating" },
                new[] { "author", "publication_name" },
                new[] { "news_source", "publish_date" },
                new[] { "start", "end", "course_times" },
            };
            Ui.Run(() =>
            {
                // Every miss is gathered, and the single assert at the end lists all of them at
                // once.
                var missing = new List<string>();
                // required is indexed by each value itself, so each sub-type value has to lie from
                // 0 to 9 to reach one of its ten rows.
                foreach (Sub subType in Enum.GetValues(typeof(Sub)))
                    using (TestApp app = new TestApp())
                    {
                        app.NewProject(3, (int)subType);
                        Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                        // The first tab of the sub-type page must be titled Required.
                        TabPage page = Ui.Field<TabControl>(Page<ItemFroogleComps>(app), "tabControlFroogle").TabPages.Cast<TabPage>().FirstOrDefault();
                        if (page == null || page.Text != "Required")
                            missing.Add(subType + ": no required page");
                        else
                        {
                            // A required name counts as shown when some control on that page has
                            // it as its Tag string.
                            missing.AddRange(required[(int)subType].Where(n => !Ui.All<Control>(page).Any(c => (c.Tag as string) == n)).Select(n => subType + ": " + n));
                            // Labels and group boxes with empty Text are reported as misses too.
                            missing.AddRange(Ui.All<Control>(page).Where(c => (c is Label || c is GroupBox) && c.Text == "").Select(c => subType + ": no text in " + c.Name));
                        }

                        // Each error of the empty item names a field that a click brings up.
                        Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                        // Each item row of the empty item must lead through SelectErrorControl on
                        // the item tabs to a control; a null result is a miss.
                        missing.AddRange(Errors(app).Where(r => r.ErrorDataKey != app.Tree.Nodes[0].Tag && RSSType.SelectErrorControl(Ui.Field<TabControl>(app.Form, "tabControlItems"), r) == null)
                            .Select(r => subType + ": error " + r.ControlName));
                    }
                Assert.Empty(missing);
            });
        }

        /// <summary>
        /// Writes the item key through PostBuildItem and reads the XML back through PostLoadItem.
        /// </summary>
        static DataKey WriteAndLoad(Sub subType, DataKey item, out XmlElement written)
        {
            // A FroogleType made on its own, with no form, and given the sub-type before writing.
            FroogleType type = new FroogleType("Froogle", 3);
            type.FroogleSelectedType = (int)subType;
            XmlDocument doc = new XmlDocument();
            // The item element is made the document root before PostBuildItem fills it. The same
            // element is then read into an empty DataKey and handed out for asserts on the XML.
            written = doc.CreateElement("item");
            doc.AppendChild(written);
            type.PostBuildItem(doc, written, item);
            DataKey loaded = new DataKey();
            type.PostLoadItem(written, loaded);
            return loaded;
        }

        static void AssertSame(DataKey expected, DataKey actual)
        {
            // Values and sub-key names are compared in key order, so insertion order does not
            // matter. The method then recurses into each sub-key, so nested groups such as Taxes/0
            // are checked down to their leaves.
            Assert.Equal(expected.Values.OrderBy(v => v.Key), actual.Values.OrderBy(v => v.Key));
            Assert.Equal(expected.SubKeys.Keys.OrderBy(k => k), actual.SubKeys.Keys.OrderBy(k => k));
            foreach (var sub in expected.SubKeys)
                AssertSame(sub.Value, actual.SubKeys[sub.Key]);
        }

        static DataKey NewItem(out DataKey req, out DataKey rec, out DataKey opt)
        {
            // Builds the key shape FroogleKey reads, FeedItemFroogleComps with ReqComps, RecComps
            // and OptComps, and returns all three parts for filling.
            DataKey item = new DataKey();
            DataKey froogle = item.CreateSubKey("FeedItemFroogleComps");
            req = froogle.CreateSubKey("ReqComps");
            rec = froogle.CreateSubKey("RecComps");
            opt = froogle.CreateSubKey("OptComps");
            return item;
        }

        [Fact]
        public void ListValuesUnitsAndRangesLoadBackAsWritten()
        {
            Ui.Run(() =>
            {
                DataKey req, rec, opt;
                XmlElement written;
                DataKey item = NewItem(out req, out rec, out opt);
                // List choices are stored as indexes and written as their texts: listing_type 6
                // gives sublet, listing_status 5 gives withdrawn, and style 9 gives Victorian
                // Queen Anne.
                req.SetInt("listing_type", 6);
                rec.SetInt("listing_status", 5);
                rec.SetInt("price_type", 2);
                rec.SetInt("property_type", 13);
                rec.SetInt("provider_class", 1);
                rec.SetString("image_link", "a.jpg,b.jpg,");
                opt.SetInt("style", 9);
                // The area and its unit are written as one text, 1200 sqft, and come back as the
                // two separate values.
                opt.SetInt("area", 1200);
                opt.SetString("UnitArea", "sqft");
                // The date box is checked, so start and end are part of the round trip.
                opt.SetBool("checkBoxHousingDate", true);
                opt.SetDateTime("start", new DateTime(2009, 1, 2, 10, 0, 0));
                opt.SetDateTime("end", new DateTime(2009, 1, 2, 12, 30, 0));
                AssertSame(item, WriteAndLoad(Sub.Housing, item, out written));
                Assert.Equal("sublet|withdrawn|Victorian Queen Anne|1200 sqft",
                    string.Join("|", new[] { "listing_type", "listing_status", "style", "area" }.Select(n => written[n, G].InnerText)));
                // The trailing comma of a.jpg,b.jpg, yields no third element, so two image_link
                // elements are written.
                Assert.Equal(2, written.GetElementsByTagName("image_link", G).Count);

                // Products: a weight with a fraction, repeated types, tax and shipping groups.
                item = NewItem(out req, out rec, out opt);
                req.SetString("id", "p1");
                // A fractional weight with its unit, two numbered product_type entries, and
                // numbered Taxes and Shipping groups must all come back as the same key tree.
                rec.SetDouble("weight", 0.5);
                rec.SetString("Unit", "kg");
                rec.CreateSubKey("product_type").SetString("0", "Books");
                rec.GetSubKey("product_type").SetString("1", "Media");
                opt.CreateSubKey("Taxes").CreateSubKey("0").SetString("country", "US");
                opt.GetSubKey("Taxes").GetSubKey("0").SetString("rate", "8.25");
                opt.CreateSubKey("Shipping").CreateSubKey("0").SetString("service", "UPS");
                opt.SetInt("price_type", 1);
                AssertSame(item, WriteAndLoad(Sub.Products, item, out written));

                // Jobs and Reviews have lists of their own.
                item = NewItem(out req, out rec, out opt);
                // Values 2 and 1 of these lists round-trip as well.
                opt.SetInt("salary_type", 2);
                AssertSame(item, WriteAndLoad(Sub.Jobs, item, out written));
                item = NewItem(out req, out rec, out opt);
                opt.SetInt("reviewer_type", 1);
                AssertSame(item, WriteAndLoad(Sub.Reviews, item, out written));
            });
        }

        static DataKey Load(Sub subType, string fields)
        {
            FroogleType type = new FroogleType("Froogle", 3);
            type.FroogleSelectedType = (int)subType;
            XmlDocument doc = new XmlDocument();
            // The fields are wrapped in an item element that declares the g prefix, so the text
            // can use g: names.
            doc.LoadXml("<item xmlns:g='" + G + "'>" + fields + "</item>");
            DataKey loaded = new DataKey();
            type.PostLoadItem(doc.DocumentElement, loaded);
            // Only the sub-type part of the loaded key is returned.
            return loaded.GetSubKey("FeedItemFroogleComps");
        }

        [Fact]
        public void LoadingSkipsWhatItCannotRead()
        {
            Ui.Run(() =>
            {
                // A list text that is not in the list leaves no choice; the case of a known one
                // does not matter.
                DataKey housing = Load(Sub.Housing, "<g:listing_type>castle</g:listing_type><g:style>cape cod</g:style><g:price_type>Starting</g:price_type>");
                // castle is in no list, so no listing_type value is stored at all.
                Assert.Null(housing.GetSubKey("ReqComps").GetValue("listing_type"));
                // cape cod matches choice 1 despite its case, and Starting matches price_type 2.
                Assert.Equal(1, housing.GetSubKey("OptComps").GetInt("style", 0));
                Assert.Equal(2, housing.GetSubKey("RecComps").GetInt("price_type", 0));

                // A date with an offset is that moment in local time; an unreadable one is left out.
                DataKey jobs = Load(Sub.Jobs, "<g:publish_date>2007-05-24T15:07:43-08:00</g:publish_date><g:expiration_date>soon</g:expiration_date>");
                // The -08:00 time is stored as the same instant in local time, and its date box is
                // turned on.
                Assert.Equal(DateTimeOffset.Parse("2007-05-24T15:07:43-08:00").LocalDateTime, jobs.GetSubKey("RecComps").GetValue("publish_date"));
                Assert.True(jobs.GetSubKey("RecComps").GetBool("checkBoxPublishDate", false));
                // soon fails to parse, so its box gets no value either.
                Assert.Null(jobs.GetSubKey("OptComps").GetValue("checkBoxExpirationDate"));
            });
        }

        [Fact]
        public void UncheckedDatesAndUnchosenListsAreNotWritten()
        {
            Ui.Run(() =>
            {
                DataKey req, rec, opt;
                XmlElement written;
                DataKey item = NewItem(out req, out rec, out opt);
                rec.SetDateTime("publish_date", DateTime.Now);
                rec.SetBool("checkBoxPublishDate", false);
                opt.SetInt("salary_type", 0);
                WriteAndLoad(Sub.Jobs, item, out written);
                // A date whose box is false and a salary_type of 0, meaning no choice, both write
                // nothing, which leaves the item element without children.
                Assert.Equal(0, written.ChildNodes.Count);
            });
        }

        [Fact]
        public void CourseTimesMustBeDaysAndHours()
        {
            Ui.Run(() =>
            {
                using (TestApp app = new TestApp())
                {
                    app.NewProject(3, (int)Sub.CourseSchedules);
                    // The first value, day letters and a time range in two comma-separated groups
                    // with spaces allowed around one dash, passes. The three items take node
                    // indexes 0, 1 and 2 in this order.
                    foreach (string times in new[] { "MWF 08:00-09:00, TR 13:00 - 14:30", "mornings", "" })
                    {
                        Ui.Click(app.Form, "addNewItemToolStripMenuItem");
                        Text(Page<ItemReqComps>(app), "title", "Course");
                        Text(Page<FroogleCourseSchedulesReqComps>(app), "course_times", times);
                    }
                    Ui.Click(app.Form, "validateFeedToolStripMenuItem");
                    // "mornings" fails the form; an empty value fails it and is missing as well.
                    Assert.Equal(new[] { 1, 2, 2 }, Errors(app).Where(r => r.ControlName == "course_times").Select(r => RSSType.GetTreeViewNodeIndex(r.ErrorDataKey)));
                }
            });
        }
    }
}
