using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Edits the image links of a Google item, one a line, opened from the "Set" button of the
    /// Recipes page. The page seeds ImageLink and reads it back only after OK.
    /// </summary>
    public class AddAllImagesLinks : Form
    {
        private TextBox textBoxImageLinks;

        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;

        private BELVOVEX.Controls.FadeButton buttonImageLinksOk;

        private BELVOVEX.Controls.FadeButton buttonImageLinksCancel;

        private System.ComponentModel.Container components;

        public AddAllImagesLinks()
        {
            try
            {
                InitializeComponent();
                LangDic.ApplyLanguageForm(this, null);
                customSitemapPanel.TitleText = LangDic.GetText("AddAllImagesLinks");
                customSitemapPanel.DescriptionText = LangDic.GetText("AddAllImagesLinksDesc");
            }
            catch
            {
                // A failed setup disposes the half-built form before the exception is rethrown.
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The links as FroogleType stores them, each ended by a comma ("a.jpg,b.jpg,"); the box
        /// shows one a line, and blank lines are dropped.
        /// </summary>
        public string ImageLink
        {
            get
            {
                string links = "";
                foreach (string line in textBoxImageLinks.Lines)
                {
                    // Each kept line is trimmed. For example, the lines "a.jpg", "", " b.jpg "
                    // give "a.jpg,b.jpg,", and an empty box gives "".
                    if (line.Trim().Length > 0)
                    {
                        links += line.Trim() + ",";
                    }
                }
                return links;
            }
            set
            {
                // RemoveEmptyEntries drops the empty piece after the final comma, so
                // "a.jpg,b.jpg," gives two lines. A null value throws.
                textBoxImageLinks.Lines = value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.textBoxImageLinks = new System.Windows.Forms.TextBox();
            this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
            this.buttonImageLinksOk = new BELVOVEX.Controls.FadeButton();
            this.buttonImageLinksCancel = new BELVOVEX.Controls.FadeButton();
            this.SuspendLayout();
            //
            // textBoxImageLinks
            //
            this.textBoxImageLinks.AcceptsReturn = true;
            this.textBoxImageLinks.Location = new System.Drawing.Point(12, 62);
            this.textBoxImageLinks.Multiline = true;
            this.textBoxImageLinks.Name = "textBoxImageLinks";
            this.textBoxImageLinks.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxImageLinks.WordWrap = false;
            this.textBoxImageLinks.Size = new System.Drawing.Size(369, 70);
            this.textBoxImageLinks.TabIndex = 0;
            //
            // buttonImageLinksOk
            //
            this.buttonImageLinksOk.BackColor = System.Drawing.Color.Transparent;
            this.buttonImageLinksOk.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonImageLinksOk.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonImageLinksOk.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonImageLinksOk.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonImageLinksOk.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonImageLinksOk.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonImageLinksOk.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonImageLinksOk.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonImageLinksOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonImageLinksOk.FadingSpeed = 15;
            this.buttonImageLinksOk.FlatAppearance.BorderSize = 0;
            this.buttonImageLinksOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImageLinksOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonImageLinksOk.IsPressed = false;
            this.buttonImageLinksOk.KeepPress = false;
            this.buttonImageLinksOk.Location = new System.Drawing.Point(225, 142);
            this.buttonImageLinksOk.Name = "buttonImageLinksOk";
            this.buttonImageLinksOk.Radius = 10;
            this.buttonImageLinksOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonImageLinksOk.Size = new System.Drawing.Size(75, 23);
            this.buttonImageLinksOk.TabIndex = 1;
            this.buttonImageLinksOk.Text = "Ok";
            this.buttonImageLinksOk.UseVisualStyleBackColor = true;
            //
            // buttonImageLinksCancel
            //
            this.buttonImageLinksCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonImageLinksCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonImageLinksCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonImageLinksCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonImageLinksCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonImageLinksCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonImageLinksCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonImageLinksCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonImageLinksCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonImageLinksCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonImageLinksCancel.FadingSpeed = 15;
            this.buttonImageLinksCancel.FlatAppearance.BorderSize = 0;
            this.buttonImageLinksCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonImageLinksCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonImageLinksCancel.IsPressed = false;
            this.buttonImageLinksCancel.KeepPress = false;
            this.buttonImageLinksCancel.Location = new System.Drawing.Point(306, 142);
            this.buttonImageLinksCancel.Name = "buttonImageLinksCancel";
            this.buttonImageLinksCancel.Radius = 10;
            this.buttonImageLinksCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonImageLinksCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonImageLinksCancel.TabIndex = 2;
            this.buttonImageLinksCancel.Text = "Cancel";
            this.buttonImageLinksCancel.UseVisualStyleBackColor = true;
            //
            // customSitemapPanel
            //
            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.customSitemapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = System.Drawing.Color.FromArgb(244, 248, 254);
            this.customSitemapPanel.GragientColor2 = System.Drawing.Color.FromArgb(217, 232, 253);
            this.customSitemapPanel.LinePenColor = System.Drawing.Color.Black;
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(393, 188);
            this.customSitemapPanel.TabIndex = 3;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            //
            // AddAllImagesLinks
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonImageLinksCancel;
            this.ClientSize = new System.Drawing.Size(393, 188);
            this.Controls.Add(this.textBoxImageLinks);
            this.Controls.Add(this.buttonImageLinksOk);
            this.Controls.Add(this.buttonImageLinksCancel);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddAllImagesLinks";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            this.ResumeLayout(false);
        }
    }
}
