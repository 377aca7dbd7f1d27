/*
 * A user control with three text boxes for an item's title, link and description, filled from and
 * written back to the item's FeedItemReqComps subkey through Module1's LoadPluginData and
 * SavePluginData. Setting RootKey loads the boxes, ValidateAndSave writes them back, and typing a
 * title renames the selected tree node.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// The item page that every feed type shares: the required title, link and description.
    /// </summary>
    public class ItemReqComps : UserControl, IPlugin
    {
        /// <summary>
        /// The last instance constructed; This returns it, and it is null before any has been
        /// built.
        /// </summary>
        protected static ItemReqComps m_This;

        public DataKey m_RootKey;

        private Label labelItemTitle;

        private Label labelItemLink;

        private Label labelItemDescription;

        private TextBox textBoxItemTitle;

        private TextBox textBoxItemLink;

        private TextBox textBoxItemDescription;

        private IContainer components;

        public ItemReqComps()
        {
            try
            {
                InitializeComponent();
                m_This = this;
            }
            catch
            {
                // Frees whatever the designer code had created before the failure, then rethrows
                // so the caller still sees the error.
                base.Dispose(true);
                throw;
            }
        }

        public virtual bool ValidateAndSave()
        {
            // Always reports success; it writes into the key that RootKey last set, and m_RootKey
            // is null before RootKey has been set.
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }

        public virtual DataKey RootKey
        {
            set
            {
                // The values live in a "FeedItemReqComps" subkey, created on first use.
                m_RootKey = value.GetSubKey("FeedItemReqComps");
                if (m_RootKey == null)
                {
                    m_RootKey = value.CreateSubKey("FeedItemReqComps");
                }
                Module1.LoadPluginData(this, m_RootKey);
            }
        }

        public static ItemReqComps This => m_This;

        /// <summary>
        /// The item's node caption follows its title as it is typed, but not while a node is being
        /// loaded into the page.
        /// </summary>
        private void OnTextChangedTitle(object sender, EventArgs e)
        {
            // A node without a parent is the tree's root, whose caption this page leaves alone.
            if (IPlugin.NoTextChange || IPlugin.m_TreeView == null || IPlugin.m_TreeView.SelectedNode == null || IPlugin.m_TreeView.SelectedNode.Parent == null)
                return;
            IPlugin.m_TreeView.SelectedNode.Text = textBoxItemTitle.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelItemTitle = new Label();
            textBoxItemTitle = new TextBox();
            labelItemLink = new Label();
            textBoxItemLink = new TextBox();
            labelItemDescription = new Label();
            textBoxItemDescription = new TextBox();
            SuspendLayout();
            // 
            // labelItemTitle
            // 
            labelItemTitle.AutoSize = true;
            labelItemTitle.Location = new Point(12, 15);
            labelItemTitle.Name = "labelItemTitle";
            labelItemTitle.Text = "Title";
            // 
            // textBoxItemTitle
            // 
            textBoxItemTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxItemTitle.Location = new Point(120, 12);
            textBoxItemTitle.Name = "textBoxItemTitle";
            textBoxItemTitle.Size = new Size(550, 20);
            textBoxItemTitle.TabIndex = 0;
            textBoxItemTitle.Tag = "title";
            textBoxItemTitle.TextChanged += new EventHandler(OnTextChangedTitle);
            // 
            // labelItemLink
            // 
            labelItemLink.AutoSize = true;
            labelItemLink.Location = new Point(12, 45);
            labelItemLink.Name = "labelItemLink";
            labelItemLink.Text = "Link";
            // 
            // textBoxItemLink
            // 
            textBoxItemLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxItemLink.Location = new Point(120, 42);
            textBoxItemLink.Name = "textBoxItemLink";
            textBoxItemLink.Size = new Size(550, 20);
            textBoxItemLink.TabIndex = 1;
            textBoxItemLink.Tag = "link";
            // 
            // labelItemDescription
            // 
            labelItemDescription.AutoSize = true;
            labelItemDescription.Location = new Point(12, 75);
            labelItemDescription.Name = "labelItemDescription";
            labelItemDescription.Text = "Description";
            // 
            // textBoxItemDescription
            // 
            textBoxItemDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxItemDescription.Location = new Point(120, 72);
            textBoxItemDescription.Multiline = true;
            textBoxItemDescription.Name = "textBoxItemDescription";
            textBoxItemDescription.ScrollBars = ScrollBars.Vertical;
            textBoxItemDescription.Size = new Size(550, 200);
            textBoxItemDescription.TabIndex = 2;
            textBoxItemDescription.Tag = "description";
            // 
            // ItemReqComps
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(labelItemTitle);
            Controls.Add(textBoxItemTitle);
            Controls.Add(labelItemLink);
            Controls.Add(textBoxItemLink);
            Controls.Add(labelItemDescription);
            Controls.Add(textBoxItemDescription);
            Name = "ItemReqComps";
            Size = new Size(688, 289);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
