/*
 * Checks RSSType's validation on DataKeys built by hand in the layout the pages use, and reads
 * back the rows RSSType adds to its error list. ErrorList and MainTreeView are static fields and
 * outlive a test, so each test installs a fresh list through NewType before validating anything.
 * Rows turns each row into "image index:control name". The enclosure test shows that image 0
 * counts as an error and image 1 as a warning. All bodies run inside Ui.Run, on the one UI thread.
 */
using System.Linq;
using System.Windows.Forms;
using BELVOVEX.NET;
using Xunit;

namespace RSS2009NG.Tests
{
    /// <summary>
    /// RSSType's checks and the error list's bookkeeping, on keys shaped as the pages make them.
    /// The list and tree are made on the UI thread, as the program makes them: under Mono the
    /// first control made decides the thread that every later BackgroundWorker reports to.
    /// </summary>
    public class ValidationTests
    {
        static RSSType NewType()
        {
            // A new ListView and a reset keep rows left by an earlier test out of this one's
            // expectations.
            RSSType.ErrorList = new ListView();
            RSSType.ResetErrors();
            return new RSSType("SimpleRSS", 0);
        }

        /// <summary>
        /// An empty link is not checked at all: Item("t", "", "") in the enclosure test adds no
        /// row.
        /// </summary>
        static DataKey Item(string title, string description, string link)
        {
            DataKey item = new DataKey();
            DataKey req = item.CreateSubKey("FeedItemReqComps");
            req.SetString("title", title);
            req.SetString("description", description);
            req.SetString("link", link);
            return item;
        }

        /// <summary>
        /// For example, a missing title with image 0 reads "0:title".
        /// </summary>
        static string[] Rows() => RSSType.ErrorList.Items.Cast<ListViewItem>().Select(r => r.ImageIndex + ":" + ((RSSType.ErrorListInfo)r.Tag).ControlName).ToArray();

        [Fact]
        public void AnItemNeedsATitleOrADescriptionAndAUrlAsLink()
        {
            Ui.Run(() =>
            {
                RSSType type = NewType();
                // The empty item gives "0:title". The second item passes because it has a
                // description and a link with a scheme. The third, whose link has no scheme, gives
                // "0:link".
                type.ValidateItem(Item("", "", ""));
                type.ValidateItem(Item("", "only text", "http://127.0.0.1/a"));
                type.ValidateItem(Item("t", "", "127.0.0.1/no-scheme"));
                Assert.Equal(new[] { "0:title", "0:link" }, Rows());
            });
        }

        [Fact]
        public void ACheckedEnclosureNeedsUrlTypeAndLength()
        {
            Ui.Run(() =>
            {
                RSSType type = NewType();
                // A title alone is enough for the item's own fields, so any later row comes from
                // the enclosure.
                DataKey item = Item("t", "", "");
                DataKey enclosure = item.CreateSubKey("FeedItemEnclosureComps");
                enclosure.SetString("url", "ftp:/broken");
                type.ValidateItem(item);
                // While checkBoxEnclosure is unset, the malformed url is not looked at.
                Assert.Empty(Rows());

                enclosure.SetBool("checkBoxEnclosure", true);
                type.ValidateItem(item);
                Assert.Equal(new[] { "0:url", "0:type", "1:length" }, Rows());
                // The two image-0 rows (url, type) count as errors, and the image-1 length row as
                // a warning.
                Assert.Equal(2, RSSType.CountErrors());
                Assert.Equal(1, RSSType.CountWarnings());
            });
        }

        [Fact]
        public void RevalidatedRowsKeepTheirPlaceAndFindTheirNode()
        {
            Ui.Run(() =>
            {
                RSSType type = NewType();
                TreeView tree = new TreeView();
                DataKey channel = new DataKey();
                DataKey first = Item("", "", "");
                DataKey second = Item("", "", "bad");
                tree.Nodes.Add("").Tag = channel;
                tree.Nodes[0].Nodes.Add("").Tag = first;
                tree.Nodes[0].Nodes.Add("").Tag = second;
                // The tree has the channel as root and both items as its children.
                // GetTreeViewNodeIndex searches this tree.
                RSSType.MainTreeView = tree;

                type.ValidateChannel(channel);
                type.ValidateItem(first);
                type.ValidateItem(second);
                // Six rows: three for the empty channel, one for first (no title or description)
                // and two for second (the same, plus the link "bad").
                Assert.Equal(6, RSSType.ErrorList.Items.Count);

                first.GetSubKey("FeedItemReqComps").SetString("link", "bad");
                // After its rows are removed and it is validated again, first's two new rows are
                // expected between the channel's rows and second's, not at the end.
                RSSType.DeleteErrorsFromList(first);
                type.ValidateItem(first);
                Assert.Equal(new[] { channel, channel, channel, first, first, second, second },
                    RSSType.ErrorList.Items.Cast<ListViewItem>().Select(r => ((RSSType.ErrorListInfo)r.Tag).ErrorDataKey));

                // The channel is the root, not an item, so it gets -1. The second item is child 1.
                Assert.Equal(-1, RSSType.GetTreeViewNodeIndex(channel));
                Assert.Equal(1, RSSType.GetTreeViewNodeIndex(second));

                // After ResetErrorIndex, and a delete for a key that has no rows, a new row is
                // expected at the end of the list.
                RSSType.ResetErrorIndex();
                RSSType.DeleteErrorsFromList(new DataKey());
                type.ValidateItem(Item("", "", ""));
                Assert.Equal("0:title", Rows().Last());
            });
        }

        [Fact]
        public void ChannelRulesAndMailCheck()
        {
            Ui.Run(() =>
            {
                RSSType type = NewType();
                DataKey channel = new DataKey();
                DataKey req = channel.CreateSubKey("FeedChannelReqComps");
                req.SetString("title", "t");
                req.SetString("link", "http://127.0.0.1/");
                // A description of one space is expected to count as missing.
                req.SetString("description", " ");
                req.SetString("mail", "someone@example");
                type.ValidateChannel(channel);
                // Between ValidateChannel and the two CheckMail calls, exactly one mail row is
                // expected. The address with a full domain adds none.
                type.CheckMail(req, "mail", "err_x", 0, channel);
                req.SetString("mail", "someone@example.org");
                type.CheckMail(req, "mail", "err_x", 0, channel);
                Assert.Equal(new[] { "0:description", "0:mail" }, Rows());
            });
        }
    }
}
