/*
 * A wizard page that lays out labelled iTunes fields in a two-column table beside a checkbox tree
 * of categories built from s_Categories. Each field's Tag names its value; Module1 loads those
 * values when RootKey is set and saves them in ValidateAndSave, so RootKey must come first. A
 * successful construction replaces both static members, m_This and TreeViewiTunes, so they point
 * at the latest page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// The iTunes channel page: the itunes text tags, block, explicit and the category tree. Its
    /// values live in the channel's "FeedChanneliTunesComps" subkey under the names that
    /// ITunesType writes.
    /// </summary>
    public class ChanneliTunesComps : UserControl, IPlugin
    {
        /// <summary>
        /// Set by the constructor once the controls exist; This returns it.
        /// </summary>
        protected static ChanneliTunesComps m_This;

        /// <summary>
        /// Null until RootKey is set; ValidateAndSave saves into it.
        /// </summary>
        public DataKey m_RootKey;

        /// <summary>
        /// The iTunes categories with their subcategories; ITunesType writes the checked ones.
        /// A node's Tag is its key in the channel's data: the category, or "category/subcategory".
        /// Each page builds its own, so a page of a later window never shows one disposed with an
        /// earlier window.
        /// </summary>
        public static TreeView TreeViewiTunes;

        private TableLayoutPanel tableLayoutPanel1;

        private TextBox textBoxSummary;

        private TextBox textBoxSubtitle;

        private TextBox textBoxKeywords;

        private TextBox textBoxAuthor;

        private TextBox textBoxImage;

        private TextBox textBoxNewFeedUrl;

        private TextBox textBoxOwnerName;

        private TextBox textBoxOwner;

        private TextBox textBoxOwnerEmail;

        private ComboBox comboBoxBlock;

        private ComboBox comboBoxExplicit;

        private Label labelCategories;

        private IContainer components;

        public ChanneliTunesComps()
        {
            try
            {
                InitializeComponent();
                m_This = this;
                LangDic.ApplyLanguage(this, null);
            }
            catch
            {
                // If the build or the language step throws, the half-made control is disposed
                // before the exception goes on.
                base.Dispose(true);
                throw;
            }
        }

        public virtual bool ValidateAndSave()
        {
            // The checks are ITunesType.PostValidatingChannel's; the page only saves.
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }

        public virtual DataKey RootKey
        {
            set
            {
                // On the first visit GetSubKey gives null and an empty subkey is created; later
                // visits reuse the one found.
                m_RootKey = value.GetSubKey("FeedChanneliTunesComps");
                if (m_RootKey == null)
                {
                    m_RootKey = value.CreateSubKey("FeedChanneliTunesComps");
                }
                Module1.LoadPluginData(this, m_RootKey);
            }
        }

        public static ChanneliTunesComps This => m_This;

        /// <summary>
        /// The node of the tree whose text is that category's name, or null.
        /// </summary>
        public static TreeNode FindCategory(TreeNodeCollection nodes, string text)
        {
            // Looks only at the given level, compares Text exactly (not Tag) and returns the first
            // match. FindCategory(TreeViewiTunes.Nodes, "Design") gives null because Design sits
            // under Arts; passing the Arts node's Nodes finds it.
            foreach (TreeNode node in nodes)
            {
                if (node.Text == text)
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs only from Dispose(true).
        /// </summary>
        private void DisposeComponents()
        {
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Puts a label and its field on the next row of the table.
        /// </summary>
        private void AddField(string labelName, string labelText, Control field, string fieldName, string tag)
        {
            // The row is RowCount before the call: Summary goes to row 0, Owner's e-mail to row 8
            // and Explicit to row 10, which leaves RowCount at 11.
            Label label = new Label();
            label.AutoSize = true;
            label.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            label.Anchor = AnchorStyles.Left;
            label.Name = labelName;
            label.Text = labelText;
            field.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            field.Name = fieldName;
            field.Tag = tag;
            // Tab order follows the rows, since each field takes its row number.
            field.TabIndex = tableLayoutPanel1.RowCount;
            tableLayoutPanel1.Controls.Add(label, 0, tableLayoutPanel1.RowCount);
            tableLayoutPanel1.Controls.Add(field, 1, tableLayoutPanel1.RowCount);
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // The increment comes after both Adds because they place the controls at the old
            // count.
            tableLayoutPanel1.RowCount++;
        }

        /// <summary>
        /// The order of the AddField calls sets the order of rows and tabs. SelectedIndex is set
        /// after the Items exist, since index 0 needs an item. Each top-level tree node gets its
        /// category as Tag and each child gets "category/subcategory", such as "Arts/Design".
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            textBoxSummary = new TextBox();
            textBoxSubtitle = new TextBox();
            textBoxKeywords = new TextBox();
            textBoxAuthor = new TextBox();
            textBoxImage = new TextBox();
            textBoxNewFeedUrl = new TextBox();
            textBoxOwnerName = new TextBox();
            textBoxOwner = new TextBox();
            textBoxOwnerEmail = new TextBox();
            comboBoxBlock = new ComboBox();
            comboBoxExplicit = new ComboBox();
            labelCategories = new Label();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.Location = new System.Drawing.Point(7, 9);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 0;
            tableLayoutPanel1.Size = new System.Drawing.Size(440, 445);
            tableLayoutPanel1.TabIndex = 0;
            textBoxSummary.Multiline = true;
            textBoxSummary.ScrollBars = ScrollBars.Vertical;
            textBoxSummary.Size = new System.Drawing.Size(320, 60);
            AddField("labelSummary", "Summary", textBoxSummary, "textBoxSummary", "summary");
            AddField("labelSubtitle", "Subtitle", textBoxSubtitle, "textBoxSubtitle", "subtitle");
            AddField("labelKeywords", "Keywords", textBoxKeywords, "textBoxKeywords", "keywords");
            AddField("labelAuthor", "Author", textBoxAuthor, "textBoxAuthor", "author");
            textBoxImage.Text = "http://www.";
            AddField("labelImage", "Image URL", textBoxImage, "textBoxImage", "image");
            AddField("labelNewFeedUrl", "New feed URL", textBoxNewFeedUrl, "textBoxNewFeedUrl", "new-feed-url");
            AddField("labelOwnerName", "Owner's name", textBoxOwnerName, "textBoxOwnerName", "name");
            AddField("labelOwner", "Owner", textBoxOwner, "textBoxOwner", "owner");
            AddField("labelOwnerEmail", "Owner's e-mail", textBoxOwnerEmail, "textBoxOwnerEmail", "email");
            // Index 0 is "none" and writes no tag; see ITunesType.GetBlockByIndex and
            // GetExplicitByIndex.
            comboBoxBlock.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxBlock.Items.AddRange(new object[3] { "", "yes", "no" });
            AddField("labelBlock", "Block", comboBoxBlock, "comboBoxBlock", "block");
            comboBoxExplicit.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxExplicit.Items.AddRange(new object[4] { "", "yes", "no", "clean" });
            AddField("labelExplicit", "Explicit", comboBoxExplicit, "comboBoxExplicit", "explicit");
            comboBoxBlock.SelectedIndex = 0;
            comboBoxExplicit.SelectedIndex = 0;
            labelCategories.AutoSize = true;
            labelCategories.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            labelCategories.Location = new System.Drawing.Point(456, 9);
            labelCategories.Name = "labelCategories";
            labelCategories.Text = "Categories";
            TreeViewiTunes = new TreeView();
            TreeViewiTunes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            TreeViewiTunes.CheckBoxes = true;
            TreeViewiTunes.Location = new System.Drawing.Point(456, 28);
            TreeViewiTunes.Name = "treeViewiTunes";
            TreeViewiTunes.Size = new System.Drawing.Size(270, 426);
            TreeViewiTunes.TabIndex = 1;
            foreach (string[] category in s_Categories)
            {
                TreeNode node = TreeViewiTunes.Nodes.Add(category[0]);
                node.Tag = category[0];
                for (int i = 1; i < category.Length; ++i)
                {
                    node.Nodes.Add(category[i]).Tag = category[0] + "/" + category[i];
                }
            }
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Window;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(labelCategories);
            Controls.Add(TreeViewiTunes);
            Name = "ChanneliTunesComps";
            Text = "iTunes";
            Size = new Size(734, 463);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);

            PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally makes base.Dispose run even if disposing the components throws.
                try
                {
                    this.DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path only the base part is released; the components are not
                // touched.
                base.Dispose(false);
            }
        }

        // The iTunes category list: each row is a category followed by its subcategories.
        private static readonly string[][] s_Categories = new string[][]
        {
            new string[] { "Arts", "Design", "Fashion & Beauty", "Food", "Literature", "Performing Arts", "Visual Arts" },
            new string[] { "Business", "Business News", "Careers", "Investing", "Management & Marketing", "Shopping" },
            new string[] { "Comedy" },
            new string[] { "Education", "Education Technology", "Higher Education", "K-12", "Language Courses", "Training" },
            new string[] { "Games & Hobbies", "Automotive", "Aviation", "Hobbies", "Other Games", "Video Games" },
            new string[] { "Government & Organizations", "Local", "National", "Non-Profit", "Regional" },
            new string[] { "Health", "Alternative Health", "Fitness & Nutrition", "Self-Help", "Sexuality" },
            new string[] { "Kids & Family" },
            new string[] { "Music" },
            new string[] { "News & Politics" },
            new string[] { "Religion & Spirituality", "Buddhism", "Christianity", "Hinduism", "Islam", "Judaism", "Other", "Spirituality" },
            new string[] { "Science & Medicine", "Medicine", "Natural Sciences", "Social Sciences" },
            new string[] { "Society & Culture", "History", "Personal Journals", "Philosophy", "Places & Travel" },
            new string[] { "Sports & Recreation", "Amateur", "College & High School", "Outdoor", "Professional" },
            new string[] { "Technology", "Gadgets", "Tech News", "Podcasting", "Software How-To" },
            new string[] { "TV & Film" }
        };
    }
}
