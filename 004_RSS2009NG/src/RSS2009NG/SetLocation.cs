/*
 * A fixed-size dialog with one multiline text box, closed by OK or Cancel through their
 * DialogResult values. The caller writes and reads the text through Location. The empty title and
 * description set during layout are replaced from LangDic once layout is done.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Edits the location of a Google item, opened from the "Set" button of the Jobs, Housing and
    /// Vehicles pages. The page seeds Location and reads it back only after OK.
    /// </summary>
    public class SetLocation : Form
    {
        private TextBox textBoxSetLocation;

        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;

        private BELVOVEX.Controls.FadeButton buttonSetLocationOk;

        private BELVOVEX.Controls.FadeButton buttonSetLocationCancel;

        private System.ComponentModel.Container components;

        public SetLocation()
        {
            try
            {
                // If layout or a caption lookup throws, the half-built form is disposed before the
                // exception is passed on, so no window handle is left behind.
                InitializeComponent();
                LangDic.ApplyLanguageForm(this, null);
                customSitemapPanel.TitleText = LangDic.GetText("SetLocation");
                customSitemapPanel.DescriptionText = LangDic.GetText("SetLocationDesc");
            }
            catch
            {
                base.Dispose(true);
                throw;
            }
        }

        /// <summary>
        /// The location text; hides Form.Location, which the pages never use.
        /// </summary>
        public new string Location
        {
            // The box accepts Return, so the text can span several lines with CRLF between them.
            get { return textBoxSetLocation.Text; }
            set { textBoxSetLocation.Text = value; }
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
            this.textBoxSetLocation = new System.Windows.Forms.TextBox();
            this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
            this.buttonSetLocationOk = new BELVOVEX.Controls.FadeButton();
            this.buttonSetLocationCancel = new BELVOVEX.Controls.FadeButton();
            this.SuspendLayout();
            //
            // textBoxSetLocation
            //
            this.textBoxSetLocation.AcceptsReturn = true;
            this.textBoxSetLocation.Location = new System.Drawing.Point(12, 62);
            this.textBoxSetLocation.Multiline = true;
            this.textBoxSetLocation.Name = "textBoxSetLocation";
            this.textBoxSetLocation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxSetLocation.Size = new System.Drawing.Size(369, 70);
            this.textBoxSetLocation.TabIndex = 0;
            //
            // buttonSetLocationOk
            //
            this.buttonSetLocationOk.BackColor = System.Drawing.Color.Transparent;
            this.buttonSetLocationOk.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonSetLocationOk.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonSetLocationOk.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonSetLocationOk.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonSetLocationOk.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonSetLocationOk.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonSetLocationOk.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonSetLocationOk.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonSetLocationOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonSetLocationOk.FadingSpeed = 15;
            this.buttonSetLocationOk.FlatAppearance.BorderSize = 0;
            this.buttonSetLocationOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetLocationOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonSetLocationOk.IsPressed = false;
            this.buttonSetLocationOk.KeepPress = false;
            this.buttonSetLocationOk.Location = new System.Drawing.Point(225, 142);
            this.buttonSetLocationOk.Name = "buttonSetLocationOk";
            this.buttonSetLocationOk.Radius = 10;
            this.buttonSetLocationOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonSetLocationOk.Size = new System.Drawing.Size(75, 23);
            this.buttonSetLocationOk.TabIndex = 1;
            this.buttonSetLocationOk.Text = "Ok";
            this.buttonSetLocationOk.UseVisualStyleBackColor = true;
            //
            // buttonSetLocationCancel
            //
            this.buttonSetLocationCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonSetLocationCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonSetLocationCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonSetLocationCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonSetLocationCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonSetLocationCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonSetLocationCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonSetLocationCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonSetLocationCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonSetLocationCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSetLocationCancel.FadingSpeed = 15;
            this.buttonSetLocationCancel.FlatAppearance.BorderSize = 0;
            this.buttonSetLocationCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSetLocationCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonSetLocationCancel.IsPressed = false;
            this.buttonSetLocationCancel.KeepPress = false;
            this.buttonSetLocationCancel.Location = new System.Drawing.Point(306, 142);
            this.buttonSetLocationCancel.Name = "buttonSetLocationCancel";
            this.buttonSetLocationCancel.Radius = 10;
            this.buttonSetLocationCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonSetLocationCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonSetLocationCancel.TabIndex = 2;
            this.buttonSetLocationCancel.Text = "Cancel";
            this.buttonSetLocationCancel.UseVisualStyleBackColor = true;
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
            // SetLocation
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonSetLocationCancel;
            this.ClientSize = new System.Drawing.Size(393, 188);
            this.Controls.Add(this.textBoxSetLocation);
            this.Controls.Add(this.buttonSetLocationOk);
            this.Controls.Add(this.buttonSetLocationCancel);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetLocation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            this.ResumeLayout(false);
        }
    }
}
