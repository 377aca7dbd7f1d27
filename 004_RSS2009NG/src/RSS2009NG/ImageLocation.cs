/*
 * Dialog that asks for an image address, built the same way: controls first, then language, then
 * the localized panel title and description. The text box sits on the form itself and is added
 * before the docked panel, which keeps it above the panel in z-order. Each edit sets OK's enabled
 * state from ValidateUrl. OK and Cancel close a modal dialog with their DialogResult, after which
 * the caller reads the public text box.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace RSS2009NG {
    /// <summary>
    /// 封面视图地址。
    /// </summary>
    public class ImageLocation : System.Windows.Forms.Form {
        #region Designer Generated Code

        private void InitializeComponent() {
            this.buttonOk = new BELVOVEX.Controls.FadeButton();
            this.buttonCancel = new BELVOVEX.Controls.FadeButton();
            this.textBoxImageLocation = new BELVOVEX.Controls.CustomTextBox();
            this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
            this.SuspendLayout();

            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonOk.BackColor = Color.Transparent;
            buttonOk.ColorBase = Color.FromArgb(186, 209, 239);
            buttonOk.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonOk.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonOk.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonOk.ColorOn = Color.FromArgb(255, 213, 89);
            buttonOk.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonOk.ColorPress = Color.FromArgb(255, 127, 0);
            buttonOk.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Enabled = false;
            buttonOk.FadingSpeed = 15;
            this.buttonOk.FlatAppearance.BorderSize = 0;
            this.buttonOk.FlatStyle = FlatStyle.Flat;
            buttonOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            buttonOk.IsPressed = false;
            buttonOk.KeepPress = false;
            this.buttonOk.Location = new Point(272, 85);
            this.buttonOk.Name = "buttonOk";
            buttonOk.Radius = 10;
            buttonOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonOk.Size = new Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Ok";
            this.buttonOk.UseVisualStyleBackColor = true;

            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.buttonCancel.BackColor = Color.Transparent;
            buttonCancel.ColorBase = Color.FromArgb(186, 209, 239);
            buttonCancel.ColorBaseStroke = Color.FromArgb(100, 59, 66, 76);
            buttonCancel.ColorDisabled = Color.FromArgb(157, 157, 157);
            buttonCancel.ColorDisabledStroke = Color.FromArgb(100, 76, 76, 76);
            buttonCancel.ColorOn = Color.FromArgb(255, 213, 89);
            buttonCancel.ColorOnStroke = Color.FromArgb(100, 76, 63, 26);
            buttonCancel.ColorPress = Color.FromArgb(255, 127, 0);
            buttonCancel.ColorPressStroke = Color.FromArgb(100, 153, 76, 0);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.FadingSpeed = 15;
            this.buttonCancel.FlatAppearance.BorderSize = 0;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            buttonCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            buttonCancel.IsPressed = false;
            buttonCancel.KeepPress = false;
            this.buttonCancel.Location = new Point(353, 85);
            this.buttonCancel.Name = "buttonCancel";
            buttonCancel.Radius = 10;
            buttonCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;

            // 
            // textBoxImageLocation
            // 
            this.textBoxImageLocation.ActivateCtrlA = true;
            this.textBoxImageLocation.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right));
            this.textBoxImageLocation.FocusSelect = false;
            this.textBoxImageLocation.Location = new Point(12, 59);
            this.textBoxImageLocation.Name = "textBoxImageLocation";
            this.textBoxImageLocation.Size = new Size(416, 20);
            this.textBoxImageLocation.TabIndex = 0;
            this.textBoxImageLocation.WaterText = "http://www.example.com/image.jpg";
            this.textBoxImageLocation.WaterTextForeColor = Color.Gray;
            this.textBoxImageLocation.WatreTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.textBoxImageLocation.TextChanged += new System.EventHandler(this.OnTextChanged);

            // 
            // customSitemapPanel
            // 
            this.customSitemapPanel.DescriptionText = "";
            this.customSitemapPanel.DescriptionTextColor = Color.Black;
            this.customSitemapPanel.DescriptionTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            this.customSitemapPanel.Dock = DockStyle.Fill;
            this.customSitemapPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.customSitemapPanel.GragientColor1 = Color.FromArgb(244, 248, 254);
            this.customSitemapPanel.GragientColor2 = Color.FromArgb(217, 232, 253);
            this.customSitemapPanel.LinePenColor = Color.Black;
            this.customSitemapPanel.Location = new Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new Size(440, 132);
            this.customSitemapPanel.TabIndex = 3;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, FontStyle.Bold | FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));

            // 
            // ImageLocation
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(440, 132);
            this.Controls.Add(this.textBoxImageLocation);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImageLocation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        #region Fields

        private BELVOVEX.Controls.FadeButton buttonOk;
        private BELVOVEX.Controls.FadeButton buttonCancel;
        /// <summary>
        /// Public so the caller can read the entered address once the dialog returns OK.
        /// </summary>
        public BELVOVEX.Controls.CustomTextBox textBoxImageLocation;
        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;

        private Container components = null;

        #endregion

        #region Constructors

        public ImageLocation() {
            try {
                InitializeComponent();
                BELVOVEX.NET.LangDic.ApplyLanguage(this, null);
                this.customSitemapPanel.TitleText = BELVOVEX.NET.LangDic.GetText("ImageLocation");
                this.customSitemapPanel.DescriptionText = BELVOVEX.NET.LangDic.GetText("ImageLocationDesc");
            } catch {
                // A failure during setup disposes the partly built form, then rethrows so the
                // caller still sees the error.
                base.Dispose(true);
                throw;
            }
        }

        #endregion

        #region Methods

        #region Dispose
        protected override void Dispose(bool disposing) {
            if (disposing) {
                try {
                    if (components != null) {
                        components.Dispose();
                    }
                } finally {
                    // In finally so the base form is disposed even if the container's Dispose
                    // throws.
                    base.Dispose(true);
                }
            } else {
                base.Dispose(false);
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// 文本发生更改事件。
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e) {
            // Re-run on every text change, so OK always reflects the current entry.
            this.buttonOk.Enabled = textBoxImageLocation.ValidateUrl();
        }

        #endregion

        #endregion

    }
}
