/*
 * A fixed-size modal dialog that offers ten feed kinds in a drop-down list, with its title,
 * description and item names translated through LangDic. The OK and Cancel buttons close it
 * through their DialogResult values, and Enter and Escape reach them through AcceptButton and
 * CancelButton. After an OK result the caller reads comboBoxFroogleTypes.SelectedIndex.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BELVOVEX.NET;

namespace RSS2009NG
{
    /// <summary>
    /// Asks which Google Base feed a new or imported Google project holds. The list follows
    /// FroogleType.FroogleSubTypes, so its SelectedIndex is the sub-type; Cancel abandons the
    /// project.
    /// </summary>
    public class FroogleFeedTypesChooser : Form
    {
        public ComboBox comboBoxFroogleTypes;

        private BELVOVEX.Controls.CustomSitemapPanel customSitemapPanel;

        private BELVOVEX.Controls.FadeButton buttonFroogleTypesOk;

        private BELVOVEX.Controls.FadeButton buttonFroogleTypesCancel;

        private System.ComponentModel.Container components;

        public FroogleFeedTypesChooser()
        {
            try
            {
                InitializeComponent();
                LangDic.ApplyLanguageForm(this, null);
                customSitemapPanel.TitleText = LangDic.GetText("FroogleFeedTypesChooser");
                customSitemapPanel.DescriptionText = LangDic.GetText("FroogleFeedTypesChooserDesc");

                // One name for each FroogleSubTypes value, in the enum's order.
                string[] subTypes = new string[]
                {
                    "str_FroogleEventsAndActivities",
                    "str_FroogleHousing",
                    "str_FroogleJobs",
                    "str_FroogleProducts",
                    "str_FroogleVehicles",
                    "str_FroogleRecipes",
                    "str_FroogleReviews",
                    "str_FroogleReferenceArticles",
                    "str_FroogleNewsAndArticles",
                    "str_FroogleCourseSchedules"
                };
                // Items are added in array order, so index i of the list matches index i of
                // subTypes; inserting or reordering names shifts which index each kind gets.
                for (int i = 0; i < subTypes.Length; ++i)
                {
                    comboBoxFroogleTypes.Items.Add(LangDic.GetText(subTypes[i]));
                }
                // The first entry is preselected and the list allows no typed text, so
                // SelectedIndex is 0 rather than -1 even if OK is pressed without a choice.
                comboBoxFroogleTypes.SelectedIndex = 0;
            }
            catch
            {
                // Releases the partly built form before the exception goes on to the caller.
                base.Dispose(true);
                throw;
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
            this.comboBoxFroogleTypes = new System.Windows.Forms.ComboBox();
            this.customSitemapPanel = new BELVOVEX.Controls.CustomSitemapPanel();
            this.buttonFroogleTypesOk = new BELVOVEX.Controls.FadeButton();
            this.buttonFroogleTypesCancel = new BELVOVEX.Controls.FadeButton();
            this.SuspendLayout();
            //
            // comboBoxFroogleTypes
            //
            this.comboBoxFroogleTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFroogleTypes.FormattingEnabled = true;
            this.comboBoxFroogleTypes.Location = new System.Drawing.Point(12, 66);
            this.comboBoxFroogleTypes.Name = "comboBoxFroogleTypes";
            this.comboBoxFroogleTypes.Size = new System.Drawing.Size(309, 21);
            this.comboBoxFroogleTypes.TabIndex = 0;
            //
            // buttonFroogleTypesOk
            //
            this.buttonFroogleTypesOk.BackColor = System.Drawing.Color.Transparent;
            this.buttonFroogleTypesOk.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonFroogleTypesOk.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonFroogleTypesOk.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonFroogleTypesOk.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonFroogleTypesOk.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonFroogleTypesOk.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonFroogleTypesOk.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonFroogleTypesOk.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonFroogleTypesOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonFroogleTypesOk.FadingSpeed = 15;
            this.buttonFroogleTypesOk.FlatAppearance.BorderSize = 0;
            this.buttonFroogleTypesOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFroogleTypesOk.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonFroogleTypesOk.IsPressed = false;
            this.buttonFroogleTypesOk.KeepPress = false;
            this.buttonFroogleTypesOk.Location = new System.Drawing.Point(165, 100);
            this.buttonFroogleTypesOk.Name = "buttonFroogleTypesOk";
            this.buttonFroogleTypesOk.Radius = 10;
            this.buttonFroogleTypesOk.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonFroogleTypesOk.Size = new System.Drawing.Size(75, 23);
            this.buttonFroogleTypesOk.TabIndex = 1;
            this.buttonFroogleTypesOk.Text = "Ok";
            this.buttonFroogleTypesOk.UseVisualStyleBackColor = true;
            //
            // buttonFroogleTypesCancel
            //
            this.buttonFroogleTypesCancel.BackColor = System.Drawing.Color.Transparent;
            this.buttonFroogleTypesCancel.ColorBase = System.Drawing.Color.FromArgb(186, 209, 239);
            this.buttonFroogleTypesCancel.ColorBaseStroke = System.Drawing.Color.FromArgb(100, 59, 66, 76);
            this.buttonFroogleTypesCancel.ColorDisabled = System.Drawing.Color.FromArgb(157, 157, 157);
            this.buttonFroogleTypesCancel.ColorDisabledStroke = System.Drawing.Color.FromArgb(100, 76, 76, 76);
            this.buttonFroogleTypesCancel.ColorOn = System.Drawing.Color.FromArgb(255, 213, 89);
            this.buttonFroogleTypesCancel.ColorOnStroke = System.Drawing.Color.FromArgb(100, 76, 63, 26);
            this.buttonFroogleTypesCancel.ColorPress = System.Drawing.Color.FromArgb(255, 127, 0);
            this.buttonFroogleTypesCancel.ColorPressStroke = System.Drawing.Color.FromArgb(100, 153, 76, 0);
            this.buttonFroogleTypesCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonFroogleTypesCancel.FadingSpeed = 15;
            this.buttonFroogleTypesCancel.FlatAppearance.BorderSize = 0;
            this.buttonFroogleTypesCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFroogleTypesCancel.GroupPosition = BELVOVEX.Controls.FadeButton.GroupPos.None;
            this.buttonFroogleTypesCancel.IsPressed = false;
            this.buttonFroogleTypesCancel.KeepPress = false;
            this.buttonFroogleTypesCancel.Location = new System.Drawing.Point(246, 100);
            this.buttonFroogleTypesCancel.Name = "buttonFroogleTypesCancel";
            this.buttonFroogleTypesCancel.Radius = 10;
            this.buttonFroogleTypesCancel.ShowBase = BELVOVEX.Controls.FadeButton.EShowBase.Yes;
            this.buttonFroogleTypesCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonFroogleTypesCancel.TabIndex = 2;
            this.buttonFroogleTypesCancel.Text = "Cancel";
            this.buttonFroogleTypesCancel.UseVisualStyleBackColor = true;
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
            this.customSitemapPanel.Location = new System.Drawing.Point(0, 0);
            this.customSitemapPanel.Name = "customSitemapPanel";
            this.customSitemapPanel.Size = new System.Drawing.Size(333, 146);
            this.customSitemapPanel.TabIndex = 3;
            this.customSitemapPanel.TitleText = "";
            this.customSitemapPanel.TitleTextColor = System.Drawing.Color.Black;
            this.customSitemapPanel.TitleTextFont = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            //
            // FroogleFeedTypesChooser
            //
            this.AcceptButton = this.buttonFroogleTypesOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.buttonFroogleTypesCancel;
            this.ClientSize = new System.Drawing.Size(333, 146);
            this.Controls.Add(this.comboBoxFroogleTypes);
            this.Controls.Add(this.buttonFroogleTypesOk);
            this.Controls.Add(this.buttonFroogleTypesCancel);
            this.Controls.Add(this.customSitemapPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FroogleFeedTypesChooser";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RSS Channel Writer";
            this.ResumeLayout(false);
        }
    }
}
