/*
 * A wizard page with three text boxes whose Tags (title, link and description) name the values
 * Module1 moves between the page and its data key. Setting RootKey finds or creates the subkey and
 * loads the boxes, and ValidateAndSave later writes them back, so RootKey has to be set first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// The channel page that every feed type shares: the required title, link and description.
    /// </summary>
    public class ChannelReqComps : UserControl, IPlugin
    {
        /// <summary>
        /// The page built last; each successful constructor run replaces it, and This returns it.
        /// </summary>
        protected static ChannelReqComps m_This;

        public DataKey m_RootKey;

        private Label labelChannelTitle;

        private Label labelChannelLink;

        private Label labelChannelDescription;

        private TextBox textBoxChannelTitle;

        private TextBox textBoxChannelLink;

        private TextBox textBoxChannelDescription;

        private IContainer components;

        public ChannelReqComps()
        {
            try
            {
                InitializeComponent();
                m_This = this;
            }
            catch
            {
                // A failed build disposes the half-made control and rethrows, leaving m_This on
                // the earlier page.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// Makes no checks and always returns true, so this page never holds the wizard back.
        /// </summary>
        public virtual bool ValidateAndSave()
        {
            Module1.SavePluginData(this, m_RootKey);
            return true;
        }

        public virtual DataKey RootKey
        {
            set
            {
                // The values live in a "FeedChannelReqComps" subkey, created on first use.
                m_RootKey = value.GetSubKey("FeedChannelReqComps");
                if (m_RootKey == null)
                {
                    m_RootKey = value.CreateSubKey("FeedChannelReqComps");
                }
                Module1.LoadPluginData(this, m_RootKey);
            }
        }

        public static ChannelReqComps This => m_This;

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
            labelChannelTitle = new Label();
            textBoxChannelTitle = new TextBox();
            labelChannelLink = new Label();
            textBoxChannelLink = new TextBox();
            labelChannelDescription = new Label();
            textBoxChannelDescription = new TextBox();
            SuspendLayout();
            // 
            // labelChannelTitle
            // 
            labelChannelTitle.AutoSize = true;
            labelChannelTitle.Location = new Point(12, 15);
            labelChannelTitle.Name = "labelChannelTitle";
            labelChannelTitle.Text = "Title";
            // 
            // textBoxChannelTitle
            // 
            textBoxChannelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxChannelTitle.Location = new Point(120, 12);
            textBoxChannelTitle.Name = "textBoxChannelTitle";
            textBoxChannelTitle.Size = new Size(550, 20);
            textBoxChannelTitle.TabIndex = 0;
            textBoxChannelTitle.Tag = "title";
            // 
            // labelChannelLink
            // 
            labelChannelLink.AutoSize = true;
            labelChannelLink.Location = new Point(12, 45);
            labelChannelLink.Name = "labelChannelLink";
            labelChannelLink.Text = "Link";
            // 
            // textBoxChannelLink
            // 
            textBoxChannelLink.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxChannelLink.Location = new Point(120, 42);
            textBoxChannelLink.Name = "textBoxChannelLink";
            textBoxChannelLink.Size = new Size(550, 20);
            textBoxChannelLink.TabIndex = 1;
            textBoxChannelLink.Tag = "link";
            // 
            // labelChannelDescription
            // 
            labelChannelDescription.AutoSize = true;
            labelChannelDescription.Location = new Point(12, 75);
            labelChannelDescription.Name = "labelChannelDescription";
            labelChannelDescription.Text = "Description";
            // 
            // textBoxChannelDescription
            // 
            textBoxChannelDescription.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxChannelDescription.Location = new Point(120, 72);
            textBoxChannelDescription.Multiline = true;
            textBoxChannelDescription.Name = "textBoxChannelDescription";
            textBoxChannelDescription.ScrollBars = ScrollBars.Vertical;
            textBoxChannelDescription.Size = new Size(550, 200);
            textBoxChannelDescription.TabIndex = 2;
            textBoxChannelDescription.Tag = "description";
            // 
            // ChannelReqComps
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            Controls.Add(labelChannelTitle);
            Controls.Add(textBoxChannelTitle);
            Controls.Add(labelChannelLink);
            Controls.Add(textBoxChannelLink);
            Controls.Add(labelChannelDescription);
            Controls.Add(textBoxChannelDescription);
            Name = "ChannelReqComps";
            Size = new Size(688, 289);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
